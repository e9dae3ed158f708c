namespace SylaLor.Core.Features
{
    /// <summary>
    /// The filter's services, the vehicles of the chosen groups and the vehicle and group lookups.
    /// </summary>
    public partial class IssueFilterViewModel
    {
        public IssueFilterViewModel(ViewModelBaseServices baseServices, ISupportIssueService supportCategoryService, IGpsSettingsService gpsSettingsService, IMapper mapper) : base(baseServices)
        {
            _supportCategoryService = supportCategoryService;
            _gpsSettingsService = gpsSettingsService;
            _mapper = mapper;
            ListSupportCategory = [];
        }

        /// <summary>
        /// The vehicles the vehicle lookup offers: those of the chosen groups, or every online
        /// vehicle.
        /// </summary>
        public List<VehicleOnline> ListVehicleStatus { get; set; }

        public int[] VehicleGroups { get; set; } = [];

        [RelayCommand]
        private void SelectVehicleGroupLookup() =>
            SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/VehicleGroupLookUpPage", new NavigationParameters { { "VehicleGroups", VehicleGroups } }));

        [RelayCommand]
        private void SelectVehicleLookup() =>
            SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/VehicleLookUpPage", new NavigationParameters { { "Vehicle", SelectedVehicle }, { "VehicleGroupsSelected", VehicleGroups } }));
    }
}
