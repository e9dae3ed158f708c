/*
 * Keeps the map pins in step with the session's online vehicle list: LoadPins rebuilds them from
 * that list, a reload message rebuilds them again, and each live car event moves its vehicle's
 * pin. Every pin carries its VehicleOnline in Tag, which is how events, centring and pin taps find
 * the vehicle.
 */
using Mopups.Services;
using PelleNix.GoogleMaps;
using PelleNix.GoogleMaps.Behaviors;
using SylaLor.Core.Extension;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The live map tab: a pin for each vehicle not hidden from the map, moved by the live
    /// updates. A pin opens the vehicle's popup; a vehicle sent to the tab ("Vehicle") is
    /// centred.
    /// </summary>
    public partial class OnlineViewModel : TabGpsViewModelBase, IRecipient<OnReloadVehicleOnline>, IRecipient<ReceiveSendCarEvent>
    {
        [ObservableProperty]
        private ObservableCollection<Pin> pins = [];

        [ObservableProperty]
        private MoveCameraRequest moveCameraRequest = new();

        public OnlineViewModel(ViewModelBaseServices baseServices) : base(baseServices)
        {
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            LoadPins();
            // Pins are loaded first so that a vehicle passed in can be found and centred.
            OnNavigatedParameter(parameters);
        }

        public void Receive(OnReloadVehicleOnline message) => TryExecute(LoadPins);

        public void Receive(ReceiveSendCarEvent message)
        {
            var pin = Pins.FirstOrDefault(p => (p.Tag as VehicleOnline)?.VehicleId == message.Value?.VehicleId);
            // Events for vehicles without a pin, such as hidden ones, are ignored.
            if (pin == null) return;
            pin.Position = new Position(message.Value.Lat, message.Value.Lng);
            pin.Rotation = message.Value.Direction;
        }

        /// <summary>
        /// A vehicle chosen elsewhere (a menu's "Vehicle") is centred on the map.
        /// </summary>
        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            if (parameters == null || !parameters.TryGetValue("Vehicle", out Vehicle vehicle) || vehicle == null) return;
            var pin = Pins.FirstOrDefault(p => (p.Tag as VehicleOnline)?.VehicleId == vehicle.VehicleId);
            // Nothing moves when the vehicle has no pin on the map.
            if (pin != null) MoveCameraRequest.MoveCamera(CameraUpdateFactory.NewPositionZoom(pin.Position, MobileUserSettingHelper.Mapzoom));
        }

        private void LoadPins()
        {
            // Vehicles flagged as hidden on this page, or hidden from all features, get no pin.
            Pins = (SessionStorage.ListVehicleOnline ?? [])
                .Where(v => !v.Flags.IsHiddenOnlinePage() && !v.Flags.IsHiddenAllFeature())
                .Select(v => new Pin { Label = v.PrivateCode, Position = new Position(v.Lat, v.Lng), Rotation = v.Direction, Tag = v })
                .ToObservableCollection();
        }

        [RelayCommand]
        private void PinClicked(PinClickedEventArgs args)
        {
            if (args?.Pin?.Tag is not VehicleOnline vehicle) return;
            // Marking the click handled keeps the map from running its own handling for it.
            args.Handled = true;
            SafeExecute(async () => await MopupService.Instance.PushAsync(new VehicleOnlineInfoPopup(new NavigationParameters { { "OnlineCar", vehicle } })));
        }
    }
}
