/*
 * Keeps the state of directions along the way a picked vehicle drove over a time range. The
 * vehicle and group lookups hand their picks back through OnNavigatedParameter, and so does the
 * detail page, with the directions, the chosen expenses and the granularity.
 * GetDirectionRouteByRoute checks the vehicle and the range and asks for the directions. It reuses
 * FindByPointViewModel.ToDirectionDetail, then replaces the expenses total with the chosen
 * expenses and sums the costs again. The route is drawn with FindByPointViewModel.Draw without
 * toll pins.
 */
using PelleNix.Core.Models;
using PelleNix.Core.ViewModels;
using PelleNix.GoogleMaps;
using PelleNix.GoogleMaps.Behaviors;
using PelleNix.Service.Utilities;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Helper;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Service.IService;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The directions tab by a vehicle's route: the way the vehicle drove in a time range, with
    /// its tolls, fuel and the expenses and waypoint spacing chosen on the detail page.
    /// </summary>
    public partial class FindByRouteViewModel : GpsViewModelBase
    {
        private readonly IDirectionService _directionService;
        private readonly IGpsSettingsService _gpsSettingsService;
        private readonly IMapper _mapper;
        /// <summary>
        /// The expenses chosen on the detail page. Each Value is parsed as a number and summed into
        /// the expenses fee.
        /// </summary>
        private List<ComboboxModel> listSelectedExpensesType = new();
        /// <summary>
        /// Handed to both lookups and replaced when VehicleGroupsSelected comes back. A null handed
        /// back becomes empty.
        /// </summary>
        private int[] vehicleGroups = [];
        /// <summary>
        /// Starts at the normal granularity. Its Key is cast to int and sent as GranularityType.
        /// </summary>
        private ComboboxModel selectedGranularity = new() { Key = (int)GranularityEnums.Normal, Value = LocalizationResourceManager.Current["GRANULARITYENUMS_NORMAL"] };

        /// <summary>
        /// By default the range runs from midnight today to the moment this view model was created.
        /// </summary>
        [ObservableProperty]
        private DateTime selectedStartDate = DateTime.Today;

        [ObservableProperty]
        private DateTime selectedEndDate = DateTime.Now;

        [ObservableProperty]
        private bool isShowBoxDetail;

        [ObservableProperty]
        private bool isShowPhonePosition;

        [ObservableProperty]
        private MapType mapType;

        [ObservableProperty]
        private Thickness mapPadding;

        [ObservableProperty]
        private DirectionRouteModel directionDetail = new();

        public FindByRouteViewModel(ViewModelBaseServices baseServices, IDirectionService directionService, IGpsSettingsService gpsSettingsService, IMapper mapper) : base(baseServices)
        {
            _directionService = directionService;
            _gpsSettingsService = gpsSettingsService;
            _mapper = mapper;
        }

        public ObservableCollection<Pin> Pins { get; } = new();

        public ObservableCollection<Polyline> Polylines { get; } = new();

        public AnimateCameraRequest AnimateCameraRequest { get; } = new();

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            MapType = _gpsSettingsService.MapType == (int)MapType.Satellite ? MapType.Satellite : MapType.Normal;
        }

        /// <summary>
        /// The vehicle picked in the vehicle lookup, the groups that narrow its vehicles, or what the
        /// detail page hands back: the directions with their costs, the expenses chosen and the
        /// waypoint spacing.
        /// </summary>
        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            if (parameters is null) return;
            // A vehicle counts only when its id is above 0. A new vehicle hides the box, whose
            // totals belonged to the old one.
            if (parameters.TryGetValue("Vehicle", out Vehicle vehicle) && vehicle?.VehicleId > 0)
            {
                SelectedVehicle = vehicle;
                IsShowBoxDetail = false;
            }
            // Read separately from the vehicle, so both can arrive in one navigation.
            if (parameters.TryGetValue("VehicleGroupsSelected", out int[] groups)) vehicleGroups = groups ?? [];
            // The detail page's directions are drawn without toll pins. The box is left as it was.
            if (parameters.TryGetValue("DirectionDetail", out DirectionRouteModel detail) && detail is not null)
            {
                DirectionDetail = detail;
                // A missing or null list keeps the expenses chosen before, and the same holds for
                // the granularity below.
                if (parameters.TryGetValue("ExpensesType", out List<ComboboxModel> expenses) && expenses is not null) listSelectedExpensesType = expenses;
                if (parameters.TryGetValue("Granularity", out ComboboxModel granularity) && granularity is not null) selectedGranularity = granularity;
                FindByPointViewModel.Draw(detail, Pins, Polylines, AnimateCameraRequest, false);
            }
        }

        [RelayCommand]
        private void SelectVehicleLookup()
        {
            // Both lookups get the current groups, under different keys.
            SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/VehicleLookUpPage", new NavigationParameters { { "VehicleGroupsSelected", vehicleGroups } }));
        }

        [RelayCommand]
        private void SelectVehicleGroupLookup()
        {
            SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/VehicleGroupLookUpPage", new NavigationParameters { { "VehicleGroups", vehicleGroups } }));
        }

        /// <summary>
        /// The range must run forwards; false (with the message shown) when it does not.
        /// </summary>
        public bool ValidateDates()
        {
            // An empty range, with start equal to end, is refused as well as a reversed one.
            if (SelectedStartDate >= SelectedEndDate)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_REPORT_MESSAGE_STARTTIMEGREATERENDTIME"]);
                return false;
            }
            return true;
        }

        [RelayCommand]
        private void GetDirectionRouteByRoute()
        {
            // The vehicle is checked before the dates, so with both wrong only the vehicle message
            // shows.
            if (SelectedVehicle is null || SelectedVehicle.VehicleId <= 0)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_SELECTVEHICLE"]);
                return;
            }
            if (!ValidateDates()) return;
            var request = new DirectionRouteByRouteRequest
            {
                VehiclePlate = SelectedVehicle.VehiclePlate,
                VehicleId = SelectedVehicle.VehicleId,
                XnCode = CurrentUserGoto.XNCode,
                StartDate = SelectedStartDate,
                EndDate = SelectedEndDate,
                CompanyID = CurrentUserGoto.CompanyID,
                UserID = CurrentUserGoto.UserID,
                GranularityType = (int)selectedGranularity.Key,
            };
            // A null response leaves the previous directions, map and box untouched.
            RunOnBackground(async () => await _directionService.GetListDirectionRouteByRoute(request), response =>
            {
                if (response?.data is null) return;
                var detail = FindByPointViewModel.ToDirectionDetail(_mapper, response.data);
                // Chosen values "50000" and "20000" give 70000. A Value that is not a number makes
                // double.Parse throw.
                detail.TotalExpensesFee = listSelectedExpensesType.Sum(x => double.Parse(x.Value));
                // TotalFee is summed again because ToDirectionDetail added the mapped expenses,
                // not the chosen ones.
                detail.TotalFee = detail.TotalFuelFee + detail.TotalTollFee + detail.TotalExpensesFee;
                DirectionDetail = detail;
                FindByPointViewModel.Draw(detail, Pins, Polylines, AnimateCameraRequest, false);
                IsShowBoxDetail = true;
            });
        }

        [RelayCommand]
        private void PushDirectionDetail()
        {
            var segments = DirectionDetail.Segments;
            // With no drawn route there is nothing to open, and the segments' ends name the start
            // and end below.
            if (segments is null || segments.Count == 0) return;
            // A copy of the expenses list is handed over, so changes on the detail page only come
            // back through ExpensesType.
            SafeExecute(async () => await _navigationService.NavigateAsync("DirectionDetailForRoutePage", new NavigationParameters
            {
                { "DirectionDetail", DirectionDetail },
                { "ExpensesType", listSelectedExpensesType.ToList() },
                { "Vehicle", SelectedVehicle },
                { "StartDate", SelectedStartDate },
                { "EndDate", SelectedEndDate },
                { "Granularity", selectedGranularity },
                { "StartLocation", segments[0].Name },
                { "EndLocation", segments[^1].Name },
            }));
        }

        [RelayCommand]
        private void GetCurrentLocation()
        {
            SafeExecute(async () =>
            {
                // A second tap hides the phone position. Showing it needs the location permission.
                if (IsShowPhonePosition) IsShowPhonePosition = false;
                else if (await PermissionHelper.CheckLocationPermissions()) IsShowPhonePosition = true;
            });
        }

        [RelayCommand]
        private void ChangeMapType()
        {
            // The choice is stored, so Initialize opens with the same map type.
            MapType = MapType == MapType.Normal ? MapType.Satellite : MapType.Normal;
            _gpsSettingsService.MapType = (int)MapType;
        }
    }
}
