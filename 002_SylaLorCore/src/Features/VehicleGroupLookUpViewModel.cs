/*
 * The full group list from the server is kept in listGroupsOrigin. The visible ListGroups is
 * either that same list or a filtered list of the same group objects. Ticking a group in a
 * filtered view therefore also ticks it in the full list. Confirm reads the choice from the full
 * list, so groups hidden by the current search still count.
 */
namespace SylaLor.Core.Features
{
    /// <summary>
    /// Picks vehicle groups of the user's company. It opens with the groups already chosen
    /// ("VehicleGroups") ticked and hands the choice back as "VehicleGroupsSelected" (the ids) and
    /// "VehicleGroupFull" (the groups).
    /// </summary>
    public partial class VehicleGroupLookUpViewModel : GpsViewModelBase
    {
        private readonly IVehicleOnlineService _vehicleOnlineService;
        private List<VehicleGroupRespone> listGroupsOrigin = [];

        [ObservableProperty]
        private List<VehicleGroupRespone> listGroups = [];

        [ObservableProperty]
        private bool isCheckAll;

        public VehicleGroupLookUpViewModel(ViewModelBaseServices baseServices, IVehicleOnlineService vehicleOnlineService) : base(baseServices)
        {
            _vehicleOnlineService = vehicleOnlineService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // A missing parameter leaves selected null, and no group starts ticked.
            parameters.TryGetValue("VehicleGroups", out int[] selected);
            RunOnBackground(async () => await _vehicleOnlineService.GetListVehicleGroup(CurrentUserGoto.UserID, CurrentUserGoto.CompanyID), result =>
            {
                listGroupsOrigin = result?.data ?? [];
                // With selected {3, 7}, exactly the groups whose PK_VehicleGroupID is 3 or 7 start
                // ticked.
                listGroupsOrigin.ForEach(g => g.IsSelected = selected?.Contains(g.PK_VehicleGroupID) == true);
                ListGroups = listGroupsOrigin;
                // The Count check is needed because All is true for an empty list, which would
                // tick "all" with no groups.
                IsCheckAll = listGroupsOrigin.Count > 0 && listGroupsOrigin.All(g => g.IsSelected);
            });
        }

        [RelayCommand]
        private void SearchGroup(TextChangedEventArgs args)
        {
            var text = args?.NewTextValue?.Trim() ?? string.Empty;
            // Empty text matches every group that has a name, but a group with a null Name never
            // appears once any search has run, even after the text is cleared.
            ListGroups = listGroupsOrigin.Where(g => g.Name?.Contains(text, StringComparison.OrdinalIgnoreCase) == true).ToList();
        }

        [RelayCommand]
        private void SelectAllVehicleGroup()
        {
            // The toggle applies only to the visible groups, so groups filtered out keep their own
            // state.
            IsCheckAll = !IsCheckAll;
            ListGroups.ForEach(g => g.IsSelected = IsCheckAll);
        }

        [RelayCommand]
        private void TapListGroup(ItemTappedEventArgs args)
        {
            if (args?.DataItem is not VehicleGroupRespone group) return;
            group.IsSelected = !group.IsSelected;
            // Check-all reflects only the visible groups. A filter that shows no groups makes All
            // true and ticks it.
            IsCheckAll = ListGroups.All(g => g.IsSelected);
        }

        [RelayCommand]
        private void Confirm()
        {
            // The full list is read, so a ticked group outside the current filter is still
            // returned.
            var selected = listGroupsOrigin.Where(g => g.IsSelected).ToList();
            SafeExecute(async () => await _navigationService.GoBackAsync(new NavigationParameters
            {
                { "VehicleGroupsSelected", selected.Select(g => g.PK_VehicleGroupID).ToArray() },
                { "VehicleGroupFull", selected }
            }));
        }
    }
}
