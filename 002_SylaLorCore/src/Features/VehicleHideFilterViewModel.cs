/*
 * Lets the user pick a hide-status value, a data-transfer value and vehicle groups, starting from
 * the filter passed in, and returns the combined choice on confirm. The two combo lists hold bit
 * values. Initialize turns the incoming "Flag" back into selections, and ConfirmFilter ORs the two
 * chosen keys into one flag. SetGroups keeps the picked group ids, their full records and the
 * shown name together. The group picker page returns through OnNavigatedParameter, which also goes
 * through SetGroups.
 */
namespace SylaLor.Core.Features
{
    /// <summary>
    /// The hidden vehicles' filter: vehicle groups, how the vehicle is hidden and whether its data
    /// to the road authority is stopped. Confirm hands "Flag", "VehicleGroups" and the groups with
    /// their names ("VehicleGroupFull") back to the list.
    /// </summary>
    public partial class VehicleHideFilterViewModel : GpsViewModelBase
    {
        /// <summary>
        /// Group ids sent to the picker and returned on confirm; empty means all groups.
        /// </summary>
        private int[] selectedGroups = [];
        /// <summary>
        /// Kept only to hand back with the ids, so the list page can reopen this filter with the
        /// group names.
        /// </summary>
        private List<VehicleGroupRespone> selectedGroupsFull;

        [ObservableProperty]
        private string selectedVehicleGroupName;

        [ObservableProperty]
        private List<ComboboxModel> listStatusFilterType = [];

        [ObservableProperty]
        private ComboboxModel selectedStatusFilterType;

        [ObservableProperty]
        private List<ComboboxModel> listVehicleTransferStatus = [];

        [ObservableProperty]
        private ComboboxModel selectedTransportType;

        public VehicleHideFilterViewModel(ViewModelBaseServices baseServices) : base(baseServices)
        {
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // Key 0 in both lists is "All", which adds no bit to the flag.
            var all = LocalizationResourceManager.Current["COMMON_LABEL_ALL"];
            ListStatusFilterType =
            [
                new ComboboxModel { Key = 0, Value = all },
                new ComboboxModel { Key = 1, Value = LocalizationResourceManager.Current["HIDEVEHICLE_MSG_HIDEONLINE"] },
                new ComboboxModel { Key = 2, Value = LocalizationResourceManager.Current["HIDEVEHICLE_MSG_HIDEALLFEATURE"] },
            ];
            ListVehicleTransferStatus =
            [
                new ComboboxModel { Key = 0, Value = all },
                new ComboboxModel { Key = 4, Value = LocalizationResourceManager.Current["HIDEVEHICLE_RADIO_TCDB_FALSE"] },
            ];
            parameters.TryGetValue("Flag", out int? flag);
            parameters.TryGetValue("VehicleGroups", out List<int> groups);
            parameters.TryGetValue("VehicleGroupFull", out List<VehicleGroupRespone> full);
            // The first non-zero key whose bit is set in the flag wins. For a flag of 3 (bits 1
            // and 2) the status shows key 1; for 5 it shows key 1 here and key 4 in the transfer
            // list.
            SelectedStatusFilterType = ListStatusFilterType.FirstOrDefault(s => (int)s.Key != 0 && (flag & (int)s.Key) != 0) ?? ListStatusFilterType[0];
            SelectedTransportType = ListVehicleTransferStatus.FirstOrDefault(s => (int)s.Key != 0 && (flag & (int)s.Key) != 0) ?? ListVehicleTransferStatus[0];
            // Missing groups become an empty array, which SetGroups shows as all.
            SetGroups(groups?.ToArray() ?? [], full);
        }

        /// <summary>
        /// Back from the group picker.
        /// </summary>
        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            // Only a return that carries "VehicleGroupsSelected" changes the groups; other returns
            // leave them as they are.
            if (parameters != null && parameters.TryGetValue("VehicleGroupsSelected", out int[] groups))
            {
                parameters.TryGetValue("VehicleGroupFull", out List<VehicleGroupRespone> full);
                SetGroups(groups ?? [], full);
            }
        }

        private void SetGroups(int[] groups, List<VehicleGroupRespone> full)
        {
            selectedGroups = groups;
            selectedGroupsFull = full;
            // Names come from the full records that match the ids; without records the ids
            // themselves are joined, so ids [3, 7] with no records show "3, 7".
            SelectedVehicleGroupName = groups.Length == 0
                ? LocalizationResourceManager.Current["COMMON_LABEL_ALL"]
                : string.Join(", ", full?.Where(g => groups.Contains(g.PK_VehicleGroupID)).Select(g => g.Name) ?? groups.Select(g => g.ToString()));
        }

        [RelayCommand]
        private void SelectVehicleGroupFilter()
        {
            // The current ids are passed so the picker can open with them checked.
            SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/VehicleGroupLookUpPage", new NavigationParameters { { "VehicleGroups", selectedGroups } }));
        }

        [RelayCommand]
        private void ResetFilter()
        {
            SelectedStatusFilterType = ListStatusFilterType[0];
            SelectedTransportType = ListVehicleTransferStatus[0];
            // Clears both the ids and the full records, so the name reads "All".
            SetGroups([], null);
        }

        [RelayCommand]
        private void ConfirmFilter()
        {
            // ORs the two keys, so status 2 with transfer 4 gives 6. "All" in both gives 0, which
            // is sent as null, so the list applies no flag filter.
            var flag = (int)(SelectedStatusFilterType?.Key ?? 0) | (int)(SelectedTransportType?.Key ?? 0);
            SafeExecute(async () => await _navigationService.GoBackAsync(new NavigationParameters
            {
                { "Flag", flag == 0 ? null : flag },
                { "VehicleGroups", selectedGroups.ToList() },
                { "VehicleGroupFull", selectedGroupsFull }
            }));
        }
    }
}
