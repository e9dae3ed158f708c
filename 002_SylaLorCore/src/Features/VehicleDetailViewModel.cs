/*
 * Initialize finds the vehicle from the navigation parameters in the session caches. These are the
 * camera package when "VehicleCamera" is true and the live VehicleOnline entry. From the live
 * entry it derives the engine text and signal status, then builds two menu entries. It then starts
 * two independent requests that share one request object. The status request reports failure to
 * the user, while the device request only sets what it got. SelectedMenu closes this page first
 * and then hands the menu URL and the vehicle to the menu service.
 */
using SylaLor.Core.Extension;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// Whether the vehicle's position is current.
    /// </summary>
    public enum VehicleSignalStatus
    {
        Good = 0,
        Lost = 1
    }

    /// <summary>
    /// One vehicle's detail ("Vehicle"): its status now, its device (SIM, battery) and, for a
    /// vehicle with a camera package ("VehicleCamera"), the package. The sub-menu opens the
    /// vehicle on the route or the live map tab.
    /// </summary>
    public partial class VehicleDetailViewModel : GpsViewModelBase
    {
        private readonly IVehicleOnlineService _vehicleOnlineService;
        /// <summary>
        /// The vehicle as passed in, kept for SelectedMenu.
        /// </summary>
        private Vehicle vehicle;

        [ObservableProperty]
        private VehicleOnline vehicleOnline;

        [ObservableProperty]
        private string engineText;

        [ObservableProperty]
        private VehicleDetailResponse vehicleDetailStatus;

        [ObservableProperty]
        private VehicleDetailDeviceResponse vehicleDetailDevice;

        [ObservableProperty]
        private PackageCameraData vehicleDetailCamera;

        [ObservableProperty]
        private bool isShowJalraVan;

        [ObservableProperty]
        private bool isHiddenBatteryStatus = true;

        /// <summary>
        /// Starts as Good, the enum's zero value, and keeps it when the vehicle is missing from the
        /// session list.
        /// </summary>
        [ObservableProperty]
        private VehicleSignalStatus vehicleSignalStatus;

        [ObservableProperty]
        private List<MenuItem> menuItems = [];

        public VehicleDetailViewModel(ViewModelBaseServices baseServices, IVehicleOnlineService vehicleOnlineService) : base(baseServices)
        {
            _vehicleOnlineService = vehicleOnlineService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // Without a vehicle nothing is loaded and MenuItems stays empty, so SelectedMenu
            // cannot be reached with a null vehicle.
            if (!parameters.TryGetValue("Vehicle", out vehicle) || vehicle == null) return;
            if (parameters.TryGetValue("VehicleCamera", out bool hasCamera) && hasCamera)
            {
                IsShowJalraVan = true;
                // Packages are keyed by plate with "_C" added. A plate "ABC" is looked up as
                // "ABC_C", while a plate that already contains "_C" anywhere is used unchanged.
                VehicleDetailCamera = SessionStorage.ListBACameraPackage?.FirstOrDefault(p => p.VehiclePlate == (vehicle.VehiclePlate.Contains("_C") ? vehicle.VehiclePlate : vehicle.VehiclePlate + "_C"));
            }
            VehicleOnline = SessionStorage.ListVehicleOnline?.FirstOrDefault(v => v.VehicleId == vehicle.VehicleId);
            if (VehicleOnline != null)
            {
                // Only the lowest bit of State decides the label: State 3 gives ON and State 2
                // gives OFF.
                EngineText = LocalizationResourceManager.Current[(VehicleOnline.State & 1) != 0 ? "ONLINE_LABEL_ON" : "ONLINE_LABEL_OFF"];
                // One lost check is enough for Lost. Good needs both the GSM and the GPS checks to
                // pass.
                VehicleSignalStatus = StateVehicleExtension.IsLostGSM(VehicleOnline.VehicleTime) || StateVehicleExtension.IsLostGPS(VehicleOnline.GPSTime, VehicleOnline.VehicleTime) ? VehicleSignalStatus.Lost : VehicleSignalStatus.Good;
            }
            MenuItems =
            [
                new MenuItem { Icon = "ic_routetab", Title = LocalizationResourceManager.Current["MAINPAGE_TITLE_ROUTE"], Url = "RoutePage" },
                new MenuItem { Icon = "ic_onlinetab", Title = LocalizationResourceManager.Current["MAINPAGE_TITLE_ONLINE"], Url = "OnlinePage" },
            ];
            // Both requests use this same object.
            var request = new DetailVehicleRequest { VehicleID = vehicle.VehicleId, CompanyID = CurrentUserGoto.CompanyID, VehiclePlate = vehicle.VehiclePlate };
            RunOnBackground(async () => await _vehicleOnlineService.GetVehicleDetail(request), result =>
            {
                if (result?.data == null)
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_ERROR"]);
                    return;
                }
                VehicleDetailStatus = result.data;
            });
            RunOnBackground(async () => await _vehicleOnlineService.GetVehicleDetailDevice(request), result =>
            {
                VehicleDetailDevice = result?.data;
                // A failed or empty device reply hides the battery row and sets the device details
                // to null, without showing any message.
                IsHiddenBatteryStatus = result?.data?.BatteryDetail == null;
            }, false);
        }

        [RelayCommand]
        private void SelectedMenu(MenuItem item)
        {
            if (item == null) return;
            SafeExecute(async () =>
            {
                // This page is closed before the menu service runs, so the route or online tab
                // opens from the page below.
                await _navigationService.GoBackAsync();
                await ServiceHelpers.GetService<INavigateMenuService>().OnTapMenu(item.Url, vehicle);
            });
        }
    }
}
