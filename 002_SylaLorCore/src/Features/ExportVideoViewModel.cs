/*
 * Prepares a camera's Wi-Fi hotspot for video export. Choosing a vehicle, at initialization or
 * from the camera lookup, sets a network name and a fresh password. SetHostspot then sends them
 * with the plate to the camera service. The two link commands open the export page and the online
 * help in the browser.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// Exports video over the camera's Wi-Fi hotspot: for the chosen vehicle a network name and a
    /// new password are shown, the button turns the hotspot on with them, and the phone, once
    /// connected, opens the camera's page.
    /// </summary>
    public partial class ExportVideoViewModel : GpsViewModelBase
    {
        private const string ExportLink = "http://192.168.43.1:8080";
        private readonly ICameraService _cameraService;

        [ObservableProperty]
        private VehicleCameraModel vehicleSelected;

        [ObservableProperty]
        private string wifiName;

        [ObservableProperty]
        private string wifiPassword;

        public ExportVideoViewModel(ViewModelBaseServices baseServices, ICameraService cameraService) : base(baseServices)
        {
            _cameraService = cameraService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // At initialization the vehicle is taken as given, without the video check that the
            // lookup result gets below.
            if (parameters.TryGetValue("Vehicle", out VehicleCameraModel vehicle)) SetVehicle(vehicle);
        }

        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            // Returns when there are no parameters or no VehicleCamera entry.
            if (parameters?.TryGetValue("VehicleCamera", out VehicleCameraModel vehicle) != true) return;
            // A vehicle without video is not taken; the message is filled with its code and the
            // support hotline.
            if (PackageCameraHelper.CheckVehcleHasVideo(vehicle.VehiclePlate)) SetVehicle(vehicle);
            else _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_FEATURE_NOT_SUPPORT_VIDEO", vehicle.PrivateCode, MobileSettingHelper.HotlineGps]);
        }

        [RelayCommand]
        private void SelectVehicleCamera()
        {
            SafeExecute(async () => await _navigationService.NavigateAsync(new NavigationPage(new VehicleCameraLookUpPage())));
        }

        /// <summary>
        /// Turns the camera's hotspot on with the name and password shown.
        /// </summary>
        [RelayCommand]
        private void SetHostspot()
        {
            // Nothing is sent until a vehicle with a plate is chosen.
            if (VehicleSelected is null || string.IsNullOrEmpty(VehicleSelected.VehiclePlate))
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_REQUIREDVEHICLE"]);
                return;
            }
            RunOnBackground(async () => await _cameraService.SetHotspot(new SetHotspotRequest
            {
                VehiclePlate = VehicleSelected.VehiclePlate,
                WifiName = WifiName,
                WifiPassword = WifiPassword,
                XNCode = CurrentUserGoto.XNCode
            }), result =>
            {
                // Only a true answer counts as success; a null response or false shows the failure
                // message.
                if (result?.data == true) _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["EXPORT_VIDEO_MESSAGE_WIFI_ON"]);
                else _displayMessage.ShowMessageError(LocalizationResourceManager.Current["EXPORT_VIDEO_MESSAGE_WIFI_FAIL"]);
            });
        }

        [RelayCommand]
        private void GotoLinkExport()
        {
            SafeExecute(async () => await Launcher.OpenAsync(new Uri(ExportLink)));
        }

        [RelayCommand]
        private void GotoLinkHelp()
        {
            // Without a configured help link nothing opens.
            if (string.IsNullOrEmpty(MobileSettingHelper.LinkHelperOnline)) return;
            SafeExecute(async () => await Launcher.OpenAsync(new Uri(MobileSettingHelper.LinkHelperOnline)));
        }

        /// <summary>
        /// The network is named after the vehicle's code; the password is eight new random digits.
        /// </summary>
        private void SetVehicle(VehicleCameraModel vehicle)
        {
            VehicleSelected = vehicle;
            // The name keeps only the letters and digits of the code, or of the plate when the
            // code is null: a code of AB-12 3 gives CAM_AB123.
            WifiName = "CAM_" + new string((vehicle.PrivateCode ?? vehicle.VehiclePlate).Where(char.IsLetterOrDigit).ToArray());
            // Next gives 0 to 99,999,999 and D8 pads with leading zeros, so 4521 becomes 00004521.
            // Each new vehicle choice makes a new password, which reaches the camera only through
            // SetHostspot.
            WifiPassword = Random.Shared.Next(0, 100_000_000).ToString("D8");
        }
    }
}
