using System.Collections.Concurrent;
using System.Reflection;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Media;

namespace SylaLor.Host;

/// <summary>
/// What Android supplies to a MAUI app, in the plainest form for a machine without a screen: a
/// dispatcher (the calling thread is the UI thread) and the device services the app reads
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
        Set(typeof(MainThread), "SetCustomImplementation", (Func<bool>)(() => true), (Action<Action>)(action => action()));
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
/// Runs dispatched work at once on the calling thread; timers tick on the thread pool.
/// </summary>
internal class HostDispatcher : IDispatcher
{
    public bool IsDispatchRequired => false;

    public bool Dispatch(Action action)
    {
        action();
        return true;
    }

    public bool DispatchDelayed(TimeSpan delay, Action action)
    {
        Task.Delay(delay).ContinueWith(_ => action());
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
        timer ??= new Timer(_ =>
        {
            if (!IsRepeating) Stop();
            Tick?.Invoke(this, EventArgs.Empty);
        }, null, Interval, IsRepeating ? Interval : Timeout.InfiniteTimeSpan);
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
