using System.Collections.Concurrent;
using System.Reflection;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Media;

namespace SylaLor.Host;

/// <summary>
/// What Android supplies to a MAUI app, in the plainest form for a machine without a screen: the
/// UI thread and its dispatcher (see HostUiThread) and the device services the app reads
/// (preferences, secure storage, network, device, app and display facts, app folders, the clipboard,
/// named font sizes) or asks for (the dialler, opening links, the photo gallery). MAUI plugs a
/// platform's services in through internal setters; this calls them by reflection, as the platform
/// part does.
/// </summary>
public static class HostPlatform
{
    public static void Plug()
    {
        DispatcherProvider.SetCurrent(new HostDispatcherProvider());
        Set(typeof(MainThread), "SetCustomImplementation", (Func<bool>)(() => HostUiThread.IsCurrent), (Action<Action>)HostUiThread.Post);
        Set(typeof(Preferences), "SetDefault", new HostPreferences());
        Set(typeof(SecureStorage), "SetDefault", new HostSecureStorage());
        Set(typeof(Connectivity), "SetCurrent", new HostConnectivity());
        Set(typeof(DeviceInfo), "SetCurrent", new HostDeviceInfo());
        Set(typeof(AppInfo), "SetCurrent", new HostAppInfo());
        Set(typeof(DeviceDisplay), "SetCurrent", new HostDeviceDisplay());
        Set(typeof(FileSystem), "SetCurrent", new HostFileSystem());
        Set(typeof(PhoneDialer), "SetDefault", new HostPhoneDialer());
        Set(typeof(Launcher), "SetDefault", new HostLauncher());
        Set(typeof(MediaPicker), "SetDefault", new HostMediaPicker());
        Set(typeof(Clipboard), "SetDefault", new HostClipboard());
#pragma warning disable CS0612 // the named font sizes' service is obsolete, but the app's XAML still names sizes.
        DependencyService.Register<Microsoft.Maui.Controls.Internals.IFontNamedSizeService, HostFontNamedSizeService>();
#pragma warning restore CS0612
    }

    private static void Set(Type type, string setter, params object[] values) =>
        type.GetMethod(setter, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)!.Invoke(null, values);
}

internal class HostDispatcherProvider : IDispatcherProvider
{
    private readonly HostDispatcher dispatcher = new();

    public IDispatcher GetForCurrentThread() => dispatcher;
}

/// <summary>
/// The app's one UI thread, as Android's main looper: work posted to it runs there one item at a
/// time in the order posted, and what is awaited there continues there. Pages, popups and views are
/// changed there alone; a step that waits there (the tests' waits) runs the waiting work meanwhile.
/// </summary>
public sealed class HostUiThread : SynchronizationContext
{
    private static readonly BlockingCollection<Action> Queue = [];
    private static readonly HostUiThread Context = new();
    private static readonly Thread LoopThread = StartThread();

    public static bool IsCurrent => Thread.CurrentThread == LoopThread;

    public static void Post(Action action) => Queue.Add(action);

    /// <summary>
    /// Runs the function on the UI thread and waits for its result (at once when called there).
    /// </summary>
    public static T Invoke<T>(Func<T> function) => IsCurrent ? function() : InvokeAsync(function).GetAwaiter().GetResult();

    public static Task<T> InvokeAsync<T>(Func<T> function)
    {
        var result = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
        Post(() =>
        {
            try
            {
                result.SetResult(function());
            }
            catch (Exception exception)
            {
                result.SetException(exception);
            }
        });
        return result.Task;
    }

    /// <summary>
    /// Waits for the time given; on the UI thread, runs the work posted meanwhile.
    /// </summary>
    public static void Pause(TimeSpan time)
    {
        if (!IsCurrent)
        {
            Thread.Sleep(time);
            return;
        }
        var end = DateTime.UtcNow + time;
        for (var left = time; left > TimeSpan.Zero && Queue.TryTake(out var action, left); left = end - DateTime.UtcNow) Run(action);
    }

    public override void Post(SendOrPostCallback callback, object state) => Post(() => callback(state));

    public override void Send(SendOrPostCallback callback, object state) => Invoke(() =>
    {
        callback(state);
        return true;
    });

    public override SynchronizationContext CreateCopy() => this;

    private static Thread StartThread()
    {
        var thread = new Thread(() =>
        {
            foreach (var action in Queue.GetConsumingEnumerable()) Run(action);
        }) { IsBackground = true, Name = "UI thread" };
        thread.Start();
        return thread;
    }

    /// <summary>
    /// Runs posted work with this context (whatever the step that waits has set); what the app
    /// leaves unhandled is written out, and the thread goes on.
    /// </summary>
    private static void Run(Action action)
    {
        var previous = Current;
        SetSynchronizationContext(Context);
        try
        {
            action();
        }
        catch (Exception exception)
        {
            Console.Error.WriteLine($"Unhandled on the UI thread: {exception}");
        }
        finally
        {
            SetSynchronizationContext(previous);
        }
    }
}

/// <summary>
/// Dispatches to the UI thread, as Android's dispatcher posts to the main looper; timers tick there.
/// </summary>
internal class HostDispatcher : IDispatcher
{
    public bool IsDispatchRequired => !HostUiThread.IsCurrent;

    public bool Dispatch(Action action)
    {
        HostUiThread.Post(action);
        return true;
    }

    public bool DispatchDelayed(TimeSpan delay, Action action)
    {
        Task.Delay(delay).ContinueWith(_ => HostUiThread.Post(action));
        return true;
    }

    public IDispatcherTimer CreateTimer() => new HostDispatcherTimer();
}

internal class HostDispatcherTimer : IDispatcherTimer
{
    private Timer timer;

    public TimeSpan Interval { get; set; }
    public bool IsRepeating { get; set; } = true;
    public bool IsRunning => timer is not null;

    public event EventHandler Tick;

    public void Start()
    {
        timer ??= new Timer(_ => HostUiThread.Post(() =>
        {
            if (!IsRunning) return;
            if (!IsRepeating) Stop();
            Tick?.Invoke(this, EventArgs.Empty);
        }), null, Interval, IsRepeating ? Interval : Timeout.InfiniteTimeSpan);
    }

    public void Stop()
    {
        timer?.Dispose();
        timer = null;
    }
}

/// <summary>
/// Preferences kept in memory for the run, per shared name.
/// </summary>
internal class HostPreferences : IPreferences
{
    private readonly ConcurrentDictionary<(string, string), object> values = new();

    public bool ContainsKey(string key, string sharedName) => values.ContainsKey((sharedName, key));

    public void Remove(string key, string sharedName) => values.TryRemove((sharedName, key), out _);

    public void Clear(string sharedName)
    {
        foreach (var key in values.Keys.Where(k => k.Item1 == sharedName)) values.TryRemove(key, out _);
    }

    public void Set<T>(string key, T value, string sharedName) => values[(sharedName, key)] = value;

    public T Get<T>(string key, T defaultValue, string sharedName) => values.TryGetValue((sharedName, key), out var value) ? (T)value : defaultValue;
}

internal class HostSecureStorage : ISecureStorage
{
    private readonly ConcurrentDictionary<string, string> values = new();

    public Task<string> GetAsync(string key) => Task.FromResult(values.TryGetValue(key, out var value) ? value : null);

    public Task SetAsync(string key, string value)
    {
        values[key] = value;
        return Task.CompletedTask;
    }

    public bool Remove(string key) => values.TryRemove(key, out _);

    public void RemoveAll() => values.Clear();
}

internal class HostConnectivity : IConnectivity
{
    public IEnumerable<ConnectionProfile> ConnectionProfiles => [ConnectionProfile.WiFi];
    public NetworkAccess NetworkAccess => NetworkAccess.Internet;

    public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged { add { } remove { } }
}

internal class HostDeviceInfo : IDeviceInfo
{
    public string Model => "Host";
    public string Manufacturer => "Host";
    public string Name => "Host device";
    public string VersionString => "14";
    public Version Version => new(14, 0);
    public DevicePlatform Platform => DevicePlatform.Android;
    public DeviceIdiom Idiom => DeviceIdiom.Phone;
    public DeviceType DeviceType => DeviceType.Virtual;
}

internal class HostAppInfo : IAppInfo
{
    public string PackageName => "com.sylalor.dralavo";
    public string Name => "DRALAVO";
    public string VersionString => "1.0.0";
    public Version Version => new(1, 0, 0);
    public string BuildString => "1";
    public AppTheme RequestedTheme => AppTheme.Light;
    public AppPackagingModel PackagingModel => AppPackagingModel.Packaged;
    public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;

    public void ShowSettingsUI()
    {
    }
}

/// <summary>
/// A phone's portrait screen.
/// </summary>
internal class HostDeviceDisplay : IDeviceDisplay
{
    public bool KeepScreenOn { get; set; }
    public DisplayInfo MainDisplayInfo => new(1080, 2340, 2.75, DisplayOrientation.Portrait, DisplayRotation.Rotation0);

    public event EventHandler<DisplayInfoChangedEventArgs> MainDisplayInfoChanged { add { } remove { } }
}

/// <summary>
/// The app's folders, under the machine's temporary folder.
/// </summary>
internal class HostFileSystem : IFileSystem
{
    private static readonly string Root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "sylalor-host", Environment.ProcessId.ToString())).FullName;

    public string CacheDirectory { get; } = Directory.CreateDirectory(Path.Combine(Root, "cache")).FullName;
    public string AppDataDirectory { get; } = Directory.CreateDirectory(Path.Combine(Root, "data")).FullName;

    public Task<Stream> OpenAppPackageFileAsync(string filename) => Task.FromResult<Stream>(File.OpenRead(Path.Combine(AppContext.BaseDirectory, filename)));

    public Task<bool> AppPackageFileExistsAsync(string filename) => Task.FromResult(File.Exists(Path.Combine(AppContext.BaseDirectory, filename)));
}

/// <summary>
/// The phone's dialler: records the numbers the app asked to call.
/// </summary>
public class HostPhoneDialer : IPhoneDialer
{
    public static ConcurrentQueue<string> Dialled { get; } = new();

    public bool IsSupported => true;

    public void Open(string number) => Dialled.Enqueue(number);
}

/// <summary>
/// Opening links and files in other apps: records what the app asked to open.
/// </summary>
public class HostLauncher : ILauncher
{
    public static ConcurrentQueue<string> Opened { get; } = new();

    public Task<bool> CanOpenAsync(Uri uri) => Task.FromResult(true);

    public Task<bool> OpenAsync(Uri uri)
    {
        Opened.Enqueue(uri.OriginalString);
        return Task.FromResult(true);
    }

    public Task<bool> OpenAsync(OpenFileRequest request)
    {
        Opened.Enqueue(request.File.FullPath);
        return Task.FromResult(true);
    }

    public Task<bool> TryOpenAsync(Uri uri) => OpenAsync(uri);
}

/// <summary>
/// The phone's gallery is the app's Pictures album (where the app saves photos): a pick takes the
/// newest picture there, and an empty album answers as a cancelled pick. There is no camera.
/// </summary>
internal class HostMediaPicker : IMediaPicker
{
    private static readonly string[] PictureTypes = [".png", ".jpg", ".jpeg"];

    public bool IsCaptureSupported => false;

    public Task<FileResult> PickPhotoAsync(MediaPickerOptions options = null)
    {
        var album = new DirectoryInfo(Path.Combine(FileSystem.AppDataDirectory, "Pictures"));
        var newest = album.Exists ? album.EnumerateFiles().Where(f => PictureTypes.Contains(f.Extension.ToLowerInvariant())).MaxBy(f => f.LastWriteTimeUtc) : null;
        return Task.FromResult(newest is null ? null : new FileResult(newest.FullName));
    }

    public async Task<List<FileResult>> PickPhotosAsync(MediaPickerOptions options = null) =>
        await PickPhotoAsync(options) is { } photo ? [photo] : [];

    public Task<FileResult> CapturePhotoAsync(MediaPickerOptions options = null) => Task.FromResult<FileResult>(null);

    public Task<FileResult> PickVideoAsync(MediaPickerOptions options = null) => Task.FromResult<FileResult>(null);

    public Task<List<FileResult>> PickVideosAsync(MediaPickerOptions options = null) => Task.FromResult(new List<FileResult>());

    public Task<FileResult> CaptureVideoAsync(MediaPickerOptions options = null) => Task.FromResult<FileResult>(null);
}

/// <summary>
/// A clipboard kept in memory for the run.
/// </summary>
internal class HostClipboard : IClipboard
{
    private string text;

    public bool HasText => !string.IsNullOrEmpty(text);

    public event EventHandler<EventArgs> ClipboardContentChanged;

    public Task SetTextAsync(string value)
    {
        text = value;
        ClipboardContentChanged?.Invoke(this, EventArgs.Empty);
        return Task.CompletedTask;
    }

    public Task<string> GetTextAsync() => Task.FromResult(text);
}

/// <summary>
/// The text sizes a phone gives the named font sizes (XAML's FontSize="Small" ...).
/// </summary>
#pragma warning disable CS0612, CS0618 // NamedSize is obsolete, but the app's XAML still names sizes.
internal class HostFontNamedSizeService : Microsoft.Maui.Controls.Internals.IFontNamedSizeService
{
    public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
    {
        NamedSize.Micro => 10,
        NamedSize.Small or NamedSize.Default or NamedSize.Header => 14,
        NamedSize.Medium => 17,
        NamedSize.Large => 22,
        NamedSize.Body or NamedSize.Subtitle => 16,
        NamedSize.Title => 24,
        NamedSize.Caption => 12,
        _ => 14
    };
}
#pragma warning restore CS0612, CS0618
