using LibVLCSharp.Shared;
using PelleNix.Core.Helpers;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// One LibVLC player of a stream or a video: the view shows Player with its loading and error
    /// states; the screen's commands pause it, mute it, switch full screen and take a picture.
    /// </summary>
    public partial class VLCPlayerModel : ObservableObject, IDisposable
    {
        private static LibVLC libVLC;

        [ObservableProperty]
        private MediaPlayer player;

        [ObservableProperty]
        private bool isLoading;

        [ObservableProperty]
        private string titleLoading;

        [ObservableProperty]
        private bool isError;

        [ObservableProperty]
        private string errorMessenger;

        [ObservableProperty]
        private bool isPlaying;

        [ObservableProperty]
        private bool isMute;

        [ObservableProperty]
        private bool isFullScreen;

        [ObservableProperty]
        private double width;

        [ObservableProperty]
        private double height;

        /// <summary>
        /// The address being played.
        /// </summary>
        public string Url { get; private set; }

        /// <summary>
        /// Raised when the video has played to its end.
        /// </summary>
        public event EventHandler Ended;

        /// <summary>
        /// Plays the address, replacing what was playing; an empty address is an error.
        /// </summary>
        public void StartCamera(string url)
        {
            Clear();
            Url = url;
            IsError = false;
            if (string.IsNullOrEmpty(url))
            {
                SetError(LocalizationResourceManager.Current["MONITOR_VIDEO_MESSAGE_ERROR_DEVICE_IS_NOT_ONLINE"]);
                return;
            }
            IsLoading = true;
            TitleLoading = LocalizationResourceManager.Current["COMMON_LABEL_LOADING"];
            libVLC ??= new LibVLC();
            using var media = new Media(libVLC, new Uri(url));
            var mediaPlayer = new MediaPlayer(media) { Mute = IsMute };
            mediaPlayer.Playing += OnPlaying;
            mediaPlayer.Paused += OnStopped;
            mediaPlayer.Stopped += OnStopped;
            mediaPlayer.EndReached += OnEndReached;
            mediaPlayer.EncounteredError += OnError;
            Player = mediaPlayer;
            mediaPlayer.Play();
        }

        public void SetError(string message)
        {
            IsLoading = false;
            IsPlaying = false;
            IsError = true;
            ErrorMessenger = message;
        }

        public void TogglePlayStop()
        {
            if (Player is null) return;
            if (Player.IsPlaying) Player.Pause();
            else Player.Play();
        }

        public void ToggleVolume()
        {
            IsMute = !IsMute;
            if (Player is not null) Player.Mute = IsMute;
        }

        public void ToggleFullScreen(bool isFullScreen)
        {
            IsFullScreen = isFullScreen;
        }

        /// <summary>
        /// Saves the picture on screen to the gallery and says so.
        /// </summary>
        public void TakeScreenShot()
        {
            if (Player is null) return;
            var snapShot = ServiceHelpers.GetService<ICameraSnapShotServices>();
            var path = Path.Combine(snapShot.GetFolderPath(), $"{DateTime.Now:yyyyMMddHHmmss}.png");
            var saved = Player.TakeSnapshot(0, path, 0, 0) && snapShot.SaveSnapShotToGalery(path);
            var message = ServiceHelpers.GetService<IDisplayMessage>();
            if (saved) message.ShowMessageSuccess(LocalizationResourceManager.Current["CAMERA_MESSAGE_SCREENSHOT_SAVED"]);
            else message.ShowMessageError(LocalizationResourceManager.Current["CAMERA_MESSAGE_SCREENSHOT_FAIL"]);
        }

        /// <summary>
        /// Stops and releases the player.
        /// </summary>
        public void Clear()
        {
            var mediaPlayer = Player;
            if (mediaPlayer is null) return;
            Player = null;
            IsPlaying = false;
            mediaPlayer.Playing -= OnPlaying;
            mediaPlayer.Paused -= OnStopped;
            mediaPlayer.Stopped -= OnStopped;
            mediaPlayer.EndReached -= OnEndReached;
            mediaPlayer.EncounteredError -= OnError;
            mediaPlayer.Stop();
            mediaPlayer.Dispose();
        }

        public void Dispose()
        {
            Clear();
            GC.SuppressFinalize(this);
        }

        // LibVLC raises its events on its own threads, and a player must not be called from them:
        // the work leaves that thread first, and is dropped once the player was replaced.
        private void OnMainThread(object sender, Action action) =>
            ThreadPool.QueueUserWorkItem(_ => MainThread.BeginInvokeOnMainThread(() =>
            {
                if (ReferenceEquals(sender, Player)) action();
            }));

        private void OnPlaying(object sender, EventArgs e) => OnMainThread(sender, () =>
        {
            IsLoading = false;
            IsError = false;
            IsPlaying = true;
        });

        private void OnStopped(object sender, EventArgs e) => OnMainThread(sender, () => IsPlaying = false);

        private void OnEndReached(object sender, EventArgs e) => OnMainThread(sender, () =>
        {
            IsPlaying = false;
            Ended?.Invoke(this, EventArgs.Empty);
        });

        private void OnError(object sender, EventArgs e) => OnMainThread(sender, () => SetError(LocalizationResourceManager.Current["CAMERA_MESSAGE_PLAY_ERROR"]));
    }
}
