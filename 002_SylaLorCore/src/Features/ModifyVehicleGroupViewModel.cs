/*
 * Runs the create-or-edit vehicle group form. Initialize builds the parent and user lists from the
 * groups and users handed in and preselects values from the group; Save checks the name and users
 * before sending a create or an update. A group id of 0 marks a new group in both places. No
 * server call is made while the form opens, since every list comes from the caller's parameters.
 */
namespace SylaLor.Core.Features
{
    /// <summary>
    /// Creates a vehicle group ("VehicleGroup" without an id) or edits one: its name, its parent
    /// among the company's groups ("VehicleGroupList") and the users who see it
    /// ("UserAssignedList"). Saving sends "IsReloadVehicleGroup" back to the group list.
    /// </summary>
    public partial class ModifyVehicleGroupViewModel : GpsViewModelBase
    {
        private readonly IVehicleGroupService _vehicleGroupService;
        /// <summary>
        /// Starts as an empty group. Initialize replaces it with the passed group or keeps a new
        /// one, and its id then picks create or update.
        /// </summary>
        private VehicleGroupAssignResponse group = new();

        [ObservableProperty]
        private string selectedName;

        [ObservableProperty]
        private List<ComboboxModel> listVehicleGroup = [];

        [ObservableProperty]
        private ComboboxModel selectedParentVehicleGroup;

        [ObservableProperty]
        private bool isVisibleUserAssigned;

        [ObservableProperty]
        private List<ComboboxModel> listUserAssigned = [];

        [ObservableProperty]
        private List<ComboboxModel> listSelectedUserAssigned = [];

        public ModifyVehicleGroupViewModel(ViewModelBaseServices baseServices, IVehicleGroupService vehicleGroupService) : base(baseServices)
        {
            _vehicleGroupService = vehicleGroupService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            parameters.TryGetValue("VehicleGroup", out VehicleGroupAssignResponse vehicleGroup);
            parameters.TryGetValue("VehicleGroupList", out List<VehicleGroupAssignResponse> groups);
            parameters.TryGetValue("UserAssignedList", out List<UserVehicleGroupResponse> users);
            group = vehicleGroup ?? new();
            // Names can carry " ---- " marks; these are removed here and in the parent list before
            // names are shown or saved.
            SelectedName = group.Name?.Replace(" ---- ", string.Empty).Trim();
            // The group itself is left out, so it cannot be chosen as its own parent.
            ListVehicleGroup = (groups ?? []).Where(g => g.PK_VehicleGroupID != group.PK_VehicleGroupID)
                .Select(g => new ComboboxModel { Key = g.PK_VehicleGroupID, Value = g.Name?.Replace(" ---- ", string.Empty).Trim() }).ToList();
            SelectedParentVehicleGroup = ListVehicleGroup.FirstOrDefault(g => (int)g.Key == group.ParentVehicleGroupID);
            ListUserAssigned = (users ?? []).Select(u => new ComboboxModel { Key = u.PK_UserID, Value = string.IsNullOrEmpty(u.FullName) ? u.UserName : u.FullName }).ToList();
            IsVisibleUserAssigned = ListUserAssigned.Count > 0;
            // A new group preselects only the current user; an existing group preselects the users
            // whose group list holds its id. The current user is preselected only if the passed
            // users include them.
            var assigned = group.PK_VehicleGroupID == 0
                ? [CurrentUserGoto.UserID]
                : (users ?? []).Where(u => u.ListVehicleGroupID?.Contains(group.PK_VehicleGroupID) == true).Select(u => u.PK_UserID).ToList();
            ListSelectedUserAssigned = ListUserAssigned.Where(u => assigned.Contains((Guid)u.Key)).ToList();
            // The selected items are the same objects as those in the full list, so marking them
            // also checks them there.
            ListSelectedUserAssigned.ForEach(u => u.IsSelected = true);
        }

        [RelayCommand]
        private void Save()
        {
            if (string.IsNullOrWhiteSpace(SelectedName))
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["ASSIGNVEHICLEGROUP_PLACEHOLDER_VEHICLEGROUP"]);
                return;
            }
            var userIds = (ListSelectedUserAssigned ?? []).Select(u => (Guid)u.Key).ToList();
            if (userIds.Count == 0)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["ASSIGNVEHICLEGROUP_PLACEHOLDER_USERASSIGNED"]);
                return;
            }
            // When there is no parent, or its key is not an int, 0 is sent.
            var parentId = SelectedParentVehicleGroup?.Key is int parent ? parent : 0;
            RunOnBackground(async () => group.PK_VehicleGroupID == 0
                ? await _vehicleGroupService.CreateNewGroup(new AddNewVehicleGroupRequest { CompanyID = CurrentUserGoto.CompanyID, UserID = CurrentUserGoto.UserID, Name = SelectedName.Trim(), ParentVehicleGroupID = parentId, ListUserID = userIds })
                : await _vehicleGroupService.UpdateVehicleGroup(new UpdateVehicleGroupRequest { CompanyID = CurrentUserGoto.CompanyID, UserID = CurrentUserGoto.UserID, PK_VehicleGroupID = group.PK_VehicleGroupID, Name = SelectedName.Trim(), ParentVehicleGroupID = parentId, ListUserID = userIds }),
                result =>
                {
                    // Only an explicit true counts as saved. Null or false shows the common error,
                    // and the form stays open.
                    if (result?.data != true)
                    {
                        _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_ERROR"]);
                        return;
                    }
                    SafeExecute(async () => await _navigationService.GoBackAsync(new NavigationParameters { { "IsReloadVehicleGroup", true } }));
                });
        }
    }
}
