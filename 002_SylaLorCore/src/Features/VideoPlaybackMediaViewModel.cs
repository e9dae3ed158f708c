/*
 * Plays one recorded segment from a vehicle's device in a single player. Initialize takes the
 * segment from the PlaybackVideo parameter and calls StartPlayback, which asks the device to start
 * that channel and period and passes either the returned URL or an error text to CameraPlayer;
 * ReLoadCamera repeats the same call. Player commands go straight to CameraPlayer, full screen
 * also turns the screen, and the upload command hands the segment to the upload page. OnDestroy
 * disposes the player and sends a stop for the segment's channel.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using SylaLor.Entities.ResponeEntity;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// Plays back one video recorded on a vehicle's device ("PlaybackVideo"). The device plays it
    /// only while nobody watches it live; closing the page ends the playback.
    /// </summary>
    public partial class VideoPlaybackMediaViewModel : GpsViewModelBase
    {
        private readonly ICameraService _cameraService;
        private readonly IScreenOrientServices _screenOrientServices;

        [ObservableProperty]
        private RestreamVideoTimeInfoResponse video;

        /// <summary>
        /// Created together with the view model and disposed only in OnDestroy.
        /// </summary>
        [ObservableProperty]
        private VLCPlayerModel cameraPlayer = new();

        [ObservableProperty]
        private bool isMediaFullScreen;

        public VideoPlaybackMediaViewModel(ViewModelBaseServices baseServices, ICameraService cameraService, IScreenOrientServices screenOrientServices) : base(baseServices)
        {
            _cameraService = cameraService;
            _screenOrientServices = screenOrientServices;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // Without the parameter nothing plays and Video stays null, which also makes OnDestroy
            // skip the stop.
            if (parameters.TryGetValue("PlaybackVideo", out RestreamVideoTimeInfoResponse playbackVideo))
            {
                Video = playbackVideo;
                StartPlayback();
            }
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // The player is released even when no video was set.
            CameraPlayer.Dispose();
            if (Video is null) return;
            // The stop carries the channel as a bit mask, while the start carries the plain
            // channel number: channel 3 becomes 1 << 2 = 4.
            var request = new PlaybackStopRequest
            {
                Channel = 1 << (Video.Channel - 1),
                Source = (int)CameraSource.APP,
                User = UserInfo.UserName,
                CustomerID = CurrentUserGoto.XNCode,
                SessionID = SessionStorage.SessionID,
                VehicleName = Video.VehiclePlate
            };
            RunOnBackground(async () => await _cameraService.StopAllPlayback(request), _ => { }, null, null, null, false);
        }

        [RelayCommand]
        private void ReLoadCamera()
        {
            StartPlayback();
        }

        [RelayCommand]
        private void TogglePlayStop() => CameraPlayer.TogglePlayStop();

        [RelayCommand]
        private void ToggleVolume() => CameraPlayer.ToggleVolume();

        [RelayCommand]
        private void TakeScreenShot() => SafeExecute(CameraPlayer.TakeScreenShot);

        [RelayCommand]
        private void FullScreen()
        {
            // The flag flips first, so the orientation and the player both follow its new value.
            IsMediaFullScreen = !IsMediaFullScreen;
            if (IsMediaFullScreen) _screenOrientServices.ForceLandscape();
            else _screenOrientServices.ForcePortrait();
            CameraPlayer.ToggleFullScreen(IsMediaFullScreen);
        }

        /// <summary>
        /// Sends the video to the cloud.
        /// </summary>
        [RelayCommand]
        private void UploadVideo()
        {
            // The permission check must pass before the upload page opens; the current Video goes
            // along under the UploadVideo key.
            if (!CheckPermision(1373))
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_NOPERMISSION"]);
                return;
            }
            SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/UploadVideoPage", new NavigationParameters { { "UploadVideo", Video } }));
        }

        private void StartPlayback()
        {
            if (Video is null) return;
            // Clears any previous error and shows loading before the request, so a reload starts
            // from a clean state.
            CameraPlayer.IsError = false;
            CameraPlayer.IsLoading = true;
            var request = new PlaybackStartRequest
            {
                Channel = Video.Channel,
                VehicleName = Video.VehiclePlate,
                StartTime = Video.StartTime,
                EndTime = Video.EndTime,
                Source = (int)CameraSource.APP,
                User = UserInfo.UserName,
                CustomerID = CurrentUserGoto.XNCode,
                SessionID = SessionStorage.SessionID
            };
            RunOnBackground(async () => await _cameraService.StartPlayback(request), result =>
            {
                // Only the answer for this video's channel is used; any other entries are ignored.
                var started = result?.data?.FirstOrDefault(x => x.Channel == Video.Channel);
                // A URL starts the stream; StreamRequests without a URL give the device-streaming
                // error with the PrivateCode; no matching entry gives the subscription message,
                // and a failed request gives the device-offline message.
                if (!string.IsNullOrEmpty(started?.Url)) CameraPlayer.StartCamera(started.Url);
                else if (started?.StreamRequests is { Count: > 0 }) CameraPlayer.SetError(LocalizationResourceManager.Current["CAMERA_MESSAGE_DEVICESTREAMINGERRORDETAIL", Video.PrivateCode]);
                else CameraPlayer.SetError(LocalizationResourceManager.Current["CAMERA_MESSAGE_SUBSCRIPTION_NOT_SUPPORT_STREAMING"]);
            }, ex => CameraPlayer.SetError(LocalizationResourceManager.Current["MONITOR_VIDEO_MESSAGE_ERROR_DEVICE_IS_NOT_ONLINE"]));
        }
    }
}
