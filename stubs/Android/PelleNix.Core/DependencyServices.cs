// Stand-ins for the Android device services that PelleNix.Core registers (the Android code in
// 001_PelleNixCore/src/Platforms cannot be built here). Each does what the device would visibly do,
// in the plainest way, and records it.
using PelleNix.Core.Interfaces;

namespace PelleNix.Core.Platforms.Droid.DependencyServices
{
    /// <summary>
    /// The progress HUD: records whether it is shown and its text.
    /// </summary>
    public class AndroidHUDService : IHUDProvider
    {
        public bool IsShowing { get; private set; }

        public string Message { get; private set; }

        public void DisplayProgress(string message)
        {
            IsShowing = true;
            Message = message;
        }

        public void Dismiss()
        {
            IsShowing = false;
        }
    }

    /// <summary>
    /// The device does not restrict the app's battery use.
    /// </summary>
    public class BatteryService : IBatteryService
    {
        public bool IsAppUseBatteryRestricted() => false;
    }

    /// <summary>
    /// Records each request to close the keyboard.
    /// </summary>
    public class DroidKeyboardHelper : IKeyboardHelper
    {
        public int HideCount { get; private set; }

        public void HideKeyboard() => HideCount++;
    }

    /// <summary>
    /// Records which settings screen was opened last.
    /// </summary>
    public class PlatformSettingsService : IPlatformSettingsService
    {
        public string LastOpened { get; private set; }

        public bool OpenAppSettings() => Open("App");

        public bool OpenWifiSettings() => Open("Wifi");

        public bool OpenBluetoothSettings() => Open("Bluetooth");

        private bool Open(string settings)
        {
            LastOpened = settings;
            return true;
        }
    }

    /// <summary>
    /// Records the orientation the app forced last.
    /// </summary>
    public class ScreenOrientServices : IScreenOrientServices
    {
        public DisplayOrientation Orientation { get; private set; } = DisplayOrientation.Portrait;

        public void ForceLandscape() => Orientation = DisplayOrientation.Landscape;

        public void ForcePortrait() => Orientation = DisplayOrientation.Portrait;
    }

    /// <summary>
    /// Plays nothing: a started sound is recorded and ends at once.
    /// </summary>
    public class StreamingAudioPlayer : IStreamingAudioPlayer
    {
        public string Uri { get; private set; }

        public bool IsPlaying => false;

        public event EventHandler PlaybackEnded;

        public void CreatePlayerFromUri(string uri) => Uri = uri;

        public void Play() => PlaybackEnded?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Writes the file into the app's data folder; the viewer that would open it is left out.
    /// </summary>
    public class SaveFileExcelService : ISaveFileExcelService
    {
        public string LastPath { get; private set; }

        public void SaveAndView(string filename, string contentType, MemoryStream stream)
        {
            LastPath = Path.Combine(FileSystem.AppDataDirectory, filename);
            File.WriteAllBytes(LastPath, stream.ToArray());
        }
    }
}
