/*
 * Initialize fetches every camera vehicle and marks a channel as playing if the passed
 * "VehicleChannel" list already watches it. SelectChannel then toggles channels, and WatchChannel
 * returns the playing ones. The list passed in and the list sent back share one shape and key, so
 * the live screen can reopen the picker with its current choice. The channel objects themselves
 * carry the selection state.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// Chooses the camera channels to watch live: every camera vehicle of the company with its
    /// channels, those already watched marked; the choice goes back under "VehicleChannel".
    /// </summary>
    public partial class MonitorVideoAddViewModel : GpsViewModelBase
    {
        private readonly ICameraService _cameraService;

        [ObservableProperty]
        private ObservableCollection<VehicleListChannelResponse> listVehicleChannel = [];

        public MonitorVideoAddViewModel(ViewModelBaseServices baseServices, ICameraService cameraService) : base(baseServices)
        {
            _cameraService = cameraService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            parameters.TryGetValue("VehicleChannel", out List<VehicleListChannelResponse> watched);
            RunOnBackground(async () => await _cameraService.GetListVehicleChannelName(new VehicleListChannelRequest
            {
                ListVehiclePlate = [],
                XNCode = CurrentUserGoto.XNCode,
                LanguageID = LanguageID,
                AppID = PelleNix.Core.App.AppType
            }), result =>
            {
                var vehicles = result?.data ?? [];
                foreach (var vehicle in vehicles)
                {
                    // Watched channels are matched by plate and channel number, so a watched
                    // vehicle that is missing from the reply is dropped.
                    var watchedVehicle = watched?.FirstOrDefault(x => x.VehiclePlate == vehicle.VehiclePlate);
                    foreach (var channel in vehicle.VehicleChannels ?? [])
                    {
                        channel.ChannelStatus = watchedVehicle?.VehicleChannels?.Any(x => x.Channel == channel.Channel) == true ? CameraChannelStatus.IsPlaying : CameraChannelStatus.IsStopped;
                    }
                }
                ListVehicleChannel = vehicles.ToObservableCollection();
            });
        }

        /// <summary>
        /// Marks or unmarks a channel; only the channels of the vehicle's package can be watched.
        /// </summary>
        [RelayCommand]
        private void SelectChannel(VehicleChannelResponse channel)
        {
            if (channel is null) return;
            // The owning vehicle is found by reference, so the channel must be one of the objects
            // held in ListVehicleChannel.
            var vehicle = ListVehicleChannel.FirstOrDefault(v => v.VehicleChannels?.Contains(channel) == true);
            // Only turning a channel on is checked against the vehicle's package channels; turning
            // one off is always allowed.
            if (channel.ChannelStatus == CameraChannelStatus.IsStopped && vehicle?.Channels?.Contains(channel.Channel) != true)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["CAMERA_MESSAGE_SUBSCRIPTION_NOT_SUPPORT_CHANNEL2", MobileSettingHelper.HotlineGps]);
                return;
            }
            channel.ChannelStatus = channel.ChannelStatus == CameraChannelStatus.IsPlaying ? CameraChannelStatus.IsStopped : CameraChannelStatus.IsPlaying;
        }

        [RelayCommand]
        private void WatchChannel()
        {
            // Vehicles with no playing channel are left out. Each kept vehicle is a new object
            // that holds only its playing channels.
            var chosen = ListVehicleChannel
                .Where(v => v.VehicleChannels?.Any(c => c.ChannelStatus == CameraChannelStatus.IsPlaying) == true)
                .Select(v => new VehicleListChannelResponse
                {
                    VehiclePlate = v.VehiclePlate,
                    PrivateCode = v.PrivateCode,
                    Channels = v.Channels,
                    VehicleChannels = v.VehicleChannels.Where(c => c.ChannelStatus == CameraChannelStatus.IsPlaying).ToList(),
                }).ToList();
            // The choice goes back under the same "VehicleChannel" key that Initialize reads.
            SafeExecute(async () => await _navigationService.GoBackAsync(new NavigationParameters { { "VehicleChannel", chosen } }));
        }
    }
}
