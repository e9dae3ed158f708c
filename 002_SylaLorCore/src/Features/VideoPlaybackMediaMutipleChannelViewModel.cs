/*
 * Plays a vehicle's recorded video on all channels at once, one period after another. Initialize
 * fetches the recorded segments in the given range, reduces them to distinct periods sorted by
 * start, and plays the first. PlayPeriod asks the device to start every recorded channel and
 * builds one player for each channel it reports. Each player's Ended event leads to OnPlayerEnded,
 * which moves to the next period once every player has stopped. The players, periods and
 * periodIndex are shared by these steps, and OnDestroy disposes the players and sends a stop for
 * the same channel mask.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using SylaLor.Entities.ResponeEntity;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// Plays back every channel of a vehicle's device together, one recorded period after the
    /// other in the searched range; the next period starts by itself when IsAutoViewNextVideo is on.
    /// </summary>
    public partial class VideoPlaybackMediaMutipleChannelViewModel : GpsViewModelBase
    {
        private readonly ICameraService _cameraService;
        private readonly IGeocodeService _geocodeService;
        /// <summary>
        /// Set only from the PlaybackVideoVehicle parameter; every later request reads its plate.
        /// </summary>
        private CameraLookUpVehicleModel vehicle;
        /// <summary>
        /// Every recorded segment, one entry per channel and period; it supplies the channel names
        /// and the channel mask.
        /// </summary>
        private List<RestreamVideoTimeInfoResponse> videos = [];
        /// <summary>
        /// Distinct periods sorted by start; periodIndex points at the one now playing.
        /// </summary>
        private List<(DateTime Start, DateTime End)> periods = [];
        private int periodIndex;

        [ObservableProperty]
        private ObservableCollection<CameraPlayerModel> cameraPlayers = [];

        [ObservableProperty]
        private CameraPlayerModel selectedItem;

        [ObservableProperty]
        private bool isAutoViewNextVideo = true;

        [ObservableProperty]
        private string currentTime;

        [ObservableProperty]
        private string currentAddress;

        public VideoPlaybackMediaMutipleChannelViewModel(ViewModelBaseServices baseServices, ICameraService cameraService, IGeocodeService geocodeService) : base(baseServices)
        {
            _cameraService = cameraService;
            _geocodeService = geocodeService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // Without a vehicle nothing is requested, the page stays empty and UpdateAddress is
            // skipped as well.
            if (!parameters.TryGetValue("PlaybackVideoVehicle", out vehicle) || vehicle is null) return;
            var dayStart = parameters.GetValue<DateTime>("PlaybackVideoDayStart");
            var dayEnd = parameters.GetValue<DateTime>("PlaybackVideoDayEnd");
            RunOnBackground(async () => await _cameraService.GetListVideoPlayback(new CameraPlaybackInfoRequest
            {
                XnCode = CurrentUserGoto.XNCode,
                VehiclePlate = vehicle.VehiclePlate,
                CompanyID = CurrentUserGoto.CompanyID,
                FromDate = dayStart,
                ToDate = dayEnd,
                LanguageID = LanguageID
            }), result =>
            {
                // A null result becomes an empty list, which leads to the no-data message.
                videos = result?.data ?? [];
                // Channels that recorded the same start and end collapse into one period: segments
                // A–B on channels 1 and 2 plus B–C on channel 1 give the periods A–B and B–C.
                periods = videos.Select(x => (x.StartTime, x.EndTime)).Distinct().OrderBy(x => x.StartTime).ToList();
                if (periods.Count == 0)
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_NODATAJOINDAY"]);
                    return;
                }
                PlayPeriod(0);
            });
            // Runs at once, alongside the playback request, and needs only the vehicle.
            UpdateAddress();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // Players are unsubscribed and disposed before the stop is sent, so none of them
            // reaches OnPlayerEnded any more.
            ClearPlayers();
            // No stop is sent when nothing could have started: there is no vehicle or no recorded
            // segment.
            if (vehicle is null || videos.Count == 0) return;
            // The stop uses the same mask as every start: all channels that recorded anywhere in
            // the range.
            var request = new PlaybackStopRequest
            {
                Channel = ChannelMask(),
                Source = (int)CameraSource.APP,
                User = UserInfo.UserName,
                CustomerID = CurrentUserGoto.XNCode,
                SessionID = SessionStorage.SessionID,
                VehicleName = vehicle.VehiclePlate
            };
            RunOnBackground(async () => await _cameraService.StopAllPlayback(request), _ => { }, null, null, null, false);
        }

        [RelayCommand]
        private void SelectPlaybackChannel(CameraPlayerModel player)
        {
            if (player is null) return;
            // Exactly one player ends up selected, the one passed in.
            foreach (var item in CameraPlayers) item.IsSelected = item == player;
            SelectedItem = player;
        }

        [RelayCommand]
        private void ReLoadCamera()
        {
            // Restarts the current period; before any period is known it does nothing.
            if (periods.Count > 0) PlayPeriod(periodIndex);
        }

        /// <summary>
        /// Starts the playback of every channel that recorded the period.
        /// </summary>
        private void PlayPeriod(int index)
        {
            // Stored first, so OnPlayerEnded and ReLoadCamera both refer to this period.
            periodIndex = index;
            var (start, end) = periods[index];
            // The start is shown with its date and time, the end with its time only.
            CurrentTime = $"{start:dd/MM/yyyy HH:mm:ss} - {end:HH:mm:ss}";
            // The mask names every channel seen in any segment, not only those that recorded this
            // period, and the request is flagged as multi-channel.
            var request = new PlaybackStartRequest
            {
                Channel = ChannelMask(),
                VehicleName = vehicle.VehiclePlate,
                StartTime = start,
                EndTime = end,
                Source = (int)CameraSource.APP,
                User = UserInfo.UserName,
                CustomerID = CurrentUserGoto.XNCode,
                SessionID = SessionStorage.SessionID,
                IsMultipleChannel = true
            };
            RunOnBackground(async () => await _cameraService.StartPlayback(request), result =>
            {
                // The old players are cleared only when the answer arrives, so they stay on screen
                // until the new set replaces them.
                ClearPlayers();
                var players = new List<CameraPlayerModel>();
                // One player is made for each channel the device reports, whether or not it has a
                // URL, so a failed channel still shows its own error.
                foreach (var started in result?.data ?? [])
                {
                    // The channel name comes from the first segment of that channel; a channel
                    // that appears in no segment gets a null name.
                    var player = new CameraPlayerModel(_cameraService, _platformService)
                    {
                        Channel = started.Channel,
                        VehiclePlate = vehicle.VehiclePlate,
                        ChannelName = videos.FirstOrDefault(x => x.Channel == started.Channel)?.ChannelName,
                    };
                    // A URL starts the stream; with no URL but some StreamRequests the player
                    // shows the device-streaming error naming the vehicle's PrivateCode; with
                    // neither it shows the device-offline message.
                    if (!string.IsNullOrEmpty(started.Url)) player.StartCamera(started.Url);
                    else if (started.StreamRequests is { Count: > 0 }) player.SetError(LocalizationResourceManager.Current["CAMERA_MESSAGE_DEVICESTREAMINGERRORDETAIL", vehicle.PrivateCode]);
                    else player.SetError(LocalizationResourceManager.Current["MONITOR_VIDEO_MESSAGE_ERROR_DEVICE_IS_NOT_ONLINE"]);
                    // Subscribed here and removed again in ClearPlayers.
                    player.Ended += OnPlayerEnded;
                    players.Add(player);
                }
                // An empty answer still replaces the list, so the grid is left empty under the
                // message.
                if (players.Count == 0)
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["CAMERA_MESSAGE_SUBSCRIPTION_NOT_SUPPORT_STREAMING"]);
                }
                CameraPlayers = players.ToObservableCollection();
                // Selects the first player; with none, the null is ignored.
                SelectPlaybackChannel(players.FirstOrDefault());
            });
        }

        /// <summary>
        /// The next period starts once every channel has played the current one to its end.
        /// </summary>
        private void OnPlayerEnded(object sender, EventArgs e)
        {
            // Each player raises Ended on its own, and the next period starts only when
            // auto-advance is on, a later period exists and no player is still playing, so the
            // channel that plays longest decides when; at the last period nothing happens.
            if (IsAutoViewNextVideo && periodIndex + 1 < periods.Count && CameraPlayers.All(x => !x.IsPlaying))
            {
                PlayPeriod(periodIndex + 1);
            }
        }

        private void ClearPlayers()
        {
            foreach (var player in CameraPlayers)
            {
                // Unsubscribed before Dispose, so a disposed player no longer reaches
                // OnPlayerEnded.
                player.Ended -= OnPlayerEnded;
                player.Dispose();
            }
            CameraPlayers = [];
        }

        /// <summary>
        /// The channels that recorded, as a mask: channel 1 is bit 0.
        /// </summary>
        private int ChannelMask() => videos.Select(x => x.Channel).Distinct().Aggregate(0, (mask, channel) => mask | 1 << (channel - 1));

        private void UpdateAddress()
        {
            // Matches the online list by vehicle id or by plate; a vehicle that is not in it, or a
            // missing list, leaves CurrentAddress unset.
            var online = SessionStorage.ListVehicleOnline?.FirstOrDefault(x => x.VehicleId == vehicle.VehicleId || x.VehiclePlate == vehicle.VehiclePlate);
            if (online is null) return;
            // Looks up the address of the vehicle's last known position; the returned text becomes
            // CurrentAddress.
            RunOnBackground(async () => await _geocodeService.GetAddressByLatLng(CurrentUserGoto.CompanyID, online.Lat.ToString(), online.Lng.ToString()),
                result => CurrentAddress = result?.data, false);
        }
    }
}
