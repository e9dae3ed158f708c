using PelleNix.Utilities.Logger;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The player of one live camera channel: it plays the stream address the start request
    /// answered, reports other users playing back the device's video, and can start the stream
    /// again after an error.
    /// </summary>
    public partial class CameraPlayerModel : VLCPlayerModel
    {
        private readonly ICameraService _cameraService;
        private readonly IPlatformService _platformService;
        private CameraStartRequest startRequest;

        [ObservableProperty]
        private string channelName;

        [ObservableProperty]
        private bool isSelected;

        [ObservableProperty]
        private DateTime currentTime;

        [ObservableProperty]
        private string currentAddress;

        public CameraPlayerModel(ICameraService cameraService, IPlatformService platformService)
        {
            _cameraService = cameraService;
            _platformService = platformService;
        }

        public int Channel { get; set; }

        public string VehiclePlate { get; set; }

        /// <summary>
        /// Raised with a DoubleStremingPlaybackCamera when other users play back the device's
        /// recorded video while this channel streams live.
        /// </summary>
        public event EventHandler PlayerPlaybackEvent;

        /// <summary>
        /// Plays the channel's entry of the start answer (request is the channel's own start
        /// request, kept to start it again).
        /// </summary>
        public void StartCamera(CameraStartRequest request, CameraStartRespone response, int statusCode)
        {
            startRequest = request;
            Channel = request.Channel;
            VehiclePlate = request.VehicleName;
            if (response.PlaybackRequests is { Count: > 0 })
            {
                // Reported once the stream is bound to the player, after this call returns.
                var playback = new DoubleStremingPlaybackCamera { VehiclePlate = VehiclePlate, PlaybackRequests = response.PlaybackRequests };
                _platformService.DispatcherTimmer(TimeSpan.FromMilliseconds(100), () =>
                {
                    PlayerPlaybackEvent?.Invoke(playback, EventArgs.Empty);
                    return false;
                });
            }
            if (statusCode != 200 || string.IsNullOrEmpty(response.Url))
            {
                SetError(LocalizationResourceManager.Current["MONITOR_VIDEO_MESSAGE_ERROR_DEVICE_IS_NOT_ONLINE"]);
                return;
            }
            StartCamera(response.Url);
        }

        /// <summary>
        /// Asks the device to stream the channel again and plays the new address.
        /// </summary>
        public void ReloadCameraError()
        {
            if (startRequest is null) return;
            IsError = false;
            IsLoading = true;
            _platformService.RunOnUIThread(async () =>
            {
                try
                {
                    var result = await _cameraService.DevicesStart(startRequest);
                    var started = result?.data?.FirstOrDefault(x => x.Channel == startRequest.Channel);
                    if (started is null) SetError(LocalizationResourceManager.Current["MONITOR_VIDEO_MESSAGE_ERROR_DEVICE_IS_NOT_ONLINE"]);
                    else StartCamera(startRequest, started, result.statusCode);
                }
                catch (Exception ex)
                {
                    Logger.WriteError(nameof(ReloadCameraError), ex);
                    SetError(LocalizationResourceManager.Current["MONITOR_VIDEO_MESSAGE_ERROR_DEVICE_IS_NOT_ONLINE"]);
                }
            });
        }
    }
}
