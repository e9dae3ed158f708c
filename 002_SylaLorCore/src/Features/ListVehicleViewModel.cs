/*
 * Builds the vehicle list tab from the online vehicles held in SessionStorage. LoadVehicles maps
 * every vehicle that is not hidden into a row model once, with its status, favorite flag,
 * duplicate-IMEI flag, group names and device info, and counts rows per status. FilterVehicles
 * then derives the shown list from that full list using the search text, the checked statuses and
 * the picked groups, sorted by PrivateCode. The vehicle groups are fetched before the first build
 * so that group names resolve. Reload messages and returns from other pages rebuild the list or
 * filter it again.
 */
using Mopups.Services;
using SylaLor.Core.Converters;
using SylaLor.Core.Extension;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The vehicle list tab: the online vehicles with their status, searched by name or plate,
    /// narrowed by status (the side sheet) and by vehicle group (then grouped by group), sorted
    /// by name either way. A row opens the vehicle's menu popup.
    /// </summary>
    public partial class ListVehicleViewModel : TabGpsViewModelBase, IRecipient<OnReloadVehicleOnline>
    {
        private readonly IVehicleOnlineService _vehicleOnlineService;
        private readonly IMapper _mapper;
        /// <summary>
        /// Every mapped vehicle before filtering. ListVehicles is always derived from this list, so
        /// filters can be relaxed again without reloading.
        /// </summary>
        private List<VehicleOnlineModel> listVehicleOrigin = [];
        private List<VehicleGroupRespone> groups = [];
        private bool isSortAscending = true;
        /// <summary>
        /// Set only while the group picker is open, so that "VehicleGroupsSelected" from any other
        /// page is ignored.
        /// </summary>
        private bool isPickingGroups;

        [ObservableProperty]
        private List<VehicleOnlineModel> listVehicles = [];

        [ObservableProperty]
        private VehicleOnlineModel vehicleSelected;

        [ObservableProperty]
        private string searchedText;

        [ObservableProperty]
        private List<ListVehicleStatusModel> listStatus = [];

        [ObservableProperty]
        private int[] vehicleGroups = [];

        [ObservableProperty]
        private bool isShowBoxStatus;

        [ObservableProperty]
        private bool isShowListVehicleGroup;

        [ObservableProperty]
        private bool isShowOdoBoard = true;

        public ListVehicleViewModel(ViewModelBaseServices baseServices, IVehicleOnlineService vehicleOnlineService, IMapper mapper) : base(baseServices)
        {
            _vehicleOnlineService = vehicleOnlineService;
            _mapper = mapper;
            // Type numbers 1 to 5 are the statuses LoadVehicles assigns to each row. Checking none
            // of them shows every status.
            ListStatus =
            [
                new ListVehicleStatusModel { Type = 1, Title = LocalizationResourceManager.Current["LISTVEHICLE_LABEL_VEHICLENORMAL2"] },
                new ListVehicleStatusModel { Type = 2, Title = LocalizationResourceManager.Current["LISTVEHICLE_LABEL_VEHICLESTOP2"] },
                new ListVehicleStatusModel { Type = 3, Title = LocalizationResourceManager.Current["LISTVEHICLE_LABEL_VEHICLESPEEDING2"] },
                new ListVehicleStatusModel { Type = 4, Title = LocalizationResourceManager.Current["LISTVEHICLE_LABEL_VEHICLELOSTGPS2"] },
                new ListVehicleStatusModel { Type = 5, Title = LocalizationResourceManager.Current["LISTVEHICLE_LABEL_VEHICLELOSTGSM2"] },
            ];
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            RunOnBackground(async () => await _vehicleOnlineService.GetListVehicleGroup(CurrentUserGoto.UserID, CurrentUserGoto.CompanyID), result =>
            {
                // Groups are loaded before the first LoadVehicles call; otherwise every
                // VehicleGroupName would come out empty.
                groups = result?.data ?? [];
                LoadVehicles();
            }, false);
        }

        /// <summary>
        /// The online vehicles were (re)loaded.
        /// </summary>
        public void Receive(OnReloadVehicleOnline message) => TryExecute(LoadVehicles);

        /// <summary>
        /// Back from the group picker this list opened.
        /// </summary>
        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            // "IsReloadVehicle" refetches the vehicles' groups, independent of the group-picker
            // result handled next.
            if (parameters != null && parameters.ContainsKey("IsReloadVehicle")) ReloadVehicleGroups();
            if (isPickingGroups && parameters != null && parameters.TryGetValue("VehicleGroupsSelected", out int[] selected))
            {
                isPickingGroups = false;
                VehicleGroups = selected ?? [];
                IsShowListVehicleGroup = VehicleGroups.Length > 0;
                FilterVehicles();
            }
        }

        /// <summary>
        /// Vehicles were moved between groups: their groups are fetched again.
        /// </summary>
        private void ReloadVehicleGroups()
        {
            RunOnBackground(async () => await _vehicleOnlineService.GetListVehicleOnline(new VehicleOnlineRequest
            {
                UserID = CurrentUserGoto.UserID,
                CompanyID = CurrentUserGoto.CompanyID,
                XnCode = CurrentUserGoto.XNCode,
                UserType = (int)CurrentUserGoto.UserType,
                CompanyType = CurrentUserGoto.CompanyType,
                AppID = PelleNix.Core.App.AppType,
            }), result =>
            {
                // Only GroupIDs are copied onto the matching vehicles in SessionStorage by
                // VehicleId. Vehicles missing from the session list are skipped, and the other
                // session fields stay untouched.
                foreach (var vehicle in result?.data ?? [])
                {
                    var online = SessionStorage.ListVehicleOnline?.FirstOrDefault(v => v.VehicleId == vehicle.VehicleId);
                    if (online != null) online.GroupIDs = vehicle.GroupIDs;
                }
                LoadVehicles();
            }, false);
        }

        private void LoadVehicles()
        {
            // The favorites setting is a comma-separated list of plates. Empty entries are
            // dropped, so "A,,B" gives two plates.
            var favorites = (ServiceHelpers.GetService<IGpsSettingsService>()?.FavoritesVehicleOnline ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries);
            var vehicles = (SessionStorage.ListVehicleOnline ?? []).Where(v => !v.Flags.IsHiddenAllFeature()).ToList();
            listVehicleOrigin = vehicles.Select(v =>
            {
                var model = _mapper.MapProperties<VehicleOnlineModel>(v);
                // The first matching rule wins: lost GSM (5), lost GPS (4), speeding (3), moving
                // (1), else stopped (2). A vehicle over the speed limit whose GPS is lost is
                // therefore counted as 4, not 3.
                model.Status = StateVehicleExtension.IsLostGSM(v.VehicleTime) ? 5
                    : StateVehicleExtension.IsLostGPS(v.GPSTime, v.VehicleTime) ? 4
                    : v.Velocity > VehicleOnlineModel.SpeedLimit ? 3
                    : v.Velocity.IsMoving() ? 1 : 2;
                model.IsFavorite = favorites.Contains(v.VehiclePlate);
                // An IMEI is flagged when it appears more than once among the vehicles that are
                // not hidden. A missing or empty IMEI is never flagged.
                model.IsDuplicateImei = !string.IsNullOrEmpty(v.Imei) && vehicles.Count(o => o.Imei == v.Imei) > 1;
                // Group ids with no loaded group are left out of the joined names instead of
                // leaving gaps.
                model.VehicleGroupName = string.Join(", ", v.GroupIds().Select(id => groups.FirstOrDefault(g => g.PK_VehicleGroupID == id)?.Name).Where(n => n != null));
                model.Device = new VehicleDeviceInfo
                {
                    DeviceNumberPlate = v.PrivateCode,
                    DeviceColor = VehicleStatusColors.Of(model.Status),
                    DeviceStatus = model.Status,
                    DeviceRunningStatusSpeed = v.Velocity
                };
                // The temperature indicator appears only when the vehicle's config enables it and
                // a reading exists.
                if (v.VehicleConfig?.IsShowTemperature == true && !string.IsNullOrEmpty(v.Temperature)) model.IndicatorList = [$"{v.Temperature} °C"];
                if (!string.IsNullOrEmpty(v.MessageDetailBAP)) model.ListDeviceExpirationInfoDisplay = [v.MessageDetailBAP];
                return model;
            }).ToList();
            // Counts come from the full list, so they stay the same while the search, status or
            // group filters change.
            foreach (var status in ListStatus) status.CountStatus = listVehicleOrigin.Count(v => v.Status == status.Type);
            FilterVehicles();
        }

        private void FilterVehicles()
        {
            var text = SearchedText?.Trim() ?? string.Empty;
            var statuses = ListStatus.Where(s => s.IsChecked).Select(s => s.Type).ToList();
            // The three conditions must all hold. Empty trimmed text, no checked status, or no
            // picked group each let every vehicle through. The text matches PrivateCode or plate,
            // ignoring case, and one shared group is enough.
            var vehicles = listVehicleOrigin.Where(v => (text.Length == 0
                    || v.PrivateCode?.Contains(text, StringComparison.OrdinalIgnoreCase) == true
                    || v.VehiclePlate?.Contains(text, StringComparison.OrdinalIgnoreCase) == true)
                && (statuses.Count == 0 || statuses.Contains(v.Status))
                && (VehicleGroups.Length == 0 || v.GroupIds().Any(VehicleGroups.Contains)));
            ListVehicles = (isSortAscending ? vehicles.OrderBy(v => v.PrivateCode) : vehicles.OrderByDescending(v => v.PrivateCode)).ToList();
        }

        [RelayCommand]
        private void SearchVehicle(TextChangedEventArgs args)
        {
            SearchedText = args?.NewTextValue;
            FilterVehicles();
        }

        [RelayCommand]
        private void ChangeSort()
        {
            isSortAscending = !isSortAscending;
            FilterVehicles();
        }

        [RelayCommand]
        private void SelectVehicleGroup()
        {
            // Only shows or hides the status box. Groups are picked through
            // SelectVehicleGroupLookup.
            IsShowBoxStatus = !IsShowBoxStatus;
        }

        [RelayCommand]
        private void SelectStatusVehicle(ItemTappedEventArgs args)
        {
            if (args?.DataItem is not ListVehicleStatusModel status) return;
            // Toggles the tapped status and filters again. The status counts are left unchanged.
            status.IsChecked = !status.IsChecked;
            FilterVehicles();
        }

        [RelayCommand]
        private void SelectVehicleGroupLookup()
        {
            // The flag is raised before navigating so that the picker's result is accepted on
            // return. The current selection is passed so the picker can start from it.
            isPickingGroups = true;
            SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/VehicleGroupLookUpPage", new NavigationParameters { { "VehicleGroups", VehicleGroups } }));
        }

        /// <summary>
        /// A fee row's buy, renew and phone buttons offer the call to the hotline.
        /// </summary>
        [RelayCommand]
        private void ShowPhoneLayout() => CallHotLine();

        [RelayCommand]
        private void ShowInfo()
        {
            SafeExecute(async () =>
            {
                var popup = new ListVehicleHelpPopup();
                await MopupService.Instance.PushAsync(popup);
                // The popup is popped only after it returns its result.
                await popup.GetResult();
                await MopupService.Instance.PopAsync();
            });
        }

        [RelayCommand]
        private void TapListVehicle(ItemTappedEventArgs args)
        {
            if (args?.DataItem is not VehicleOnlineModel vehicle) return;
            VehicleSelected = vehicle;
            // The tapped vehicle is stored as VehicleSelected and handed to the info popup under
            // "OnlineCar".
            SafeExecute(async () => await MopupService.Instance.PushAsync(new ListVehicleInfoPopup(new NavigationParameters { { "OnlineCar", vehicle } })));
        }
    }
}
