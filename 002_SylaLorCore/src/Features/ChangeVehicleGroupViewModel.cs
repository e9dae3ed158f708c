/*
 * Drives a screen that adds a set of chosen vehicles to vehicle groups or removes them, depending
 * on an IsAssign flag passed in on navigation. Initialize keeps only the vehicles marked selected,
 * then starts background loads of the user's groups and of the vehicle groups. The vehicle groups
 * are flattened into an indented tree for display. The displayed list ListVehicleGroup holds the
 * same item objects as ListVehicleGroupOrigin, so ticks survive when a search swaps one filtered
 * view for another. Submitting sends the ticked group IDs with the vehicle IDs and goes back with
 * a reload flag; adding, editing and deleting groups reuse these lists and reload afterward.
 */
using PelleNix.Core.Extension;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Service.Utilities;
using PelleNix.Utilities.Extensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Mopups.Interfaces;
using SylaLor.Core.Helper;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Syncfusion.Maui.ListView;
using System.Collections.ObjectModel;

namespace SylaLor.Core.Features
{
    public partial class ChangeVehicleGroupViewModel : GpsViewModelBase
    {
        /// <summary>
        /// Used only to build ListVehicleGroupResult from the service response.
        /// </summary>
        private readonly IMapper _mapper;
        [ObservableProperty]
        private bool isVisibleCheckAllCheckbox;
        private readonly IVehicleGroupService _vehicleGroupService;
        /// <summary>
        /// Built by the mapper from the raw response before RecursionTree prefixes names, and
        /// handed to the modify page as VehicleGroupList.
        /// </summary>
        private List<VehicleGroupAssignResponse> ListVehicleGroupResult = new();
        /// <summary>
        /// The raw response list itself: RecursionTree reads parent links from it and Search
        /// filters it, and because the tree items are taken from it, the prefixed names appear here
        /// too.
        /// </summary>
        private List<VehicleGroupAssignResponse> ListVehicleGroupOrigin = new();
        [ObservableProperty]
        private ObservableCollection<VehicleGroupAssignResponse> listVehicleGroup = new();
        [ObservableProperty]
        private bool isAssign;
        [ObservableProperty]
        private int listSelectedVehicleCount;
        [ObservableProperty]
        private bool isSelectedAllVehicleGroup;
        /// <summary>
        /// Lets each new keystroke cancel the previous search's 500 ms wait, so only the latest
        /// text is applied.
        /// </summary>
        private CancellationTokenSource cts;
        /// <summary>
        /// Only the vehicles that arrived marked IsSelected; their IDs feed the unassign query and
        /// both submit requests.
        /// </summary>
        private List<VehicleOnline> ListSelectedVehicle = new();
        /// <summary>
        /// Stays the empty initial list until the GetUserGroup callback runs; passed to the modify
        /// page as UserAssignedList.
        /// </summary>
        private List<UserVehicleGroupResponse> ListUserAssigned = new();


        public ChangeVehicleGroupViewModel(ViewModelBaseServices baseServices, IMapper mapper, IVehicleGroupService vehicleGroupService) : base(baseServices)
        {
            _mapper = mapper;
            _vehicleGroupService = vehicleGroupService;
        }

        #region NavigationParams
        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // Nothing loads unless both VehicleOnlineList and IsAssign are present with the
            // expected types; the two loads below start without waiting on each other.
            if (parameters.ContainsKey("VehicleOnlineList")
                && parameters.TryGetValue<List<VehicleOnline>>("VehicleOnlineList", out List<VehicleOnline> vehicleOnlineResult)
                && parameters.ContainsKey("IsAssign")
                && parameters.TryGetValue<bool>("IsAssign", out bool isAssignResult))
            {
                ListSelectedVehicle = vehicleOnlineResult.Where(x => x.IsSelected == true).ToList();
                // For example, five vehicles passed in with two ticked give a count of 2.
                ListSelectedVehicleCount = ListSelectedVehicle.Count;
                IsAssign = isAssignResult;
                GetListUserAssignedVehicleGroup();
                if (IsAssign)
                {
                    GetListAssignVehicleGroup();
                }
                else
                {
                    // Unassign mode passes the selected vehicle IDs as IncludeVehicleIds, while
                    // assign mode sends an empty list.
                    GetListUnassignVehicleGroup(ListSelectedVehicle.Select(x => x.VehicleId).ToList());
                }
            }
        }

        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            if (parameters.ContainsKey("IsReloadVehicleGroup"))
            {
                // This runs after returning from the add or edit page. It reloads the list for
                // the mode the screen was opened in.
                if (IsAssign)
                {
                    GetListAssignVehicleGroup();
                }
                else
                {
                    GetListUnassignVehicleGroup(ListSelectedVehicle.Select(x => x.VehicleId).ToList());
                }
            }
        }
        #endregion
        #region Method

        /// <summary>
        /// Resets all three lists before a reload, so RecursionTree appends into an empty display
        /// list and its already-added check starts fresh.
        /// </summary>
        private void ClearList()
        {
            ListVehicleGroupResult = new();
            ListVehicleGroupOrigin = new();
            ListVehicleGroup = new();
        }
        /// <summary>
        /// Requests every group for the company and user with no vehicle filter, builds the tree,
        /// then decides whether the tick-all box is shown.
        /// </summary>
        private void GetListAssignVehicleGroup()
        {
            RunOnBackground(async () =>
            {
                ClearList();
                LoadListVehicleGroupRequest request = new()
                {
                    CompanyID = CurrentUserGoto.CompanyID,
                    ExcludeListGroupID = new(),
                    IncludeVehicleIds = new(),
                    UserID = CurrentUserGoto.UserID
                };
                return await _vehicleGroupService.GetListGroup(request);
            }, response =>
            {
                ListVehicleGroupResult = _mapper.MapListProperties<VehicleGroupAssignResponse>(response.data);
                ListVehicleGroupOrigin = response.data;
                // Roots are groups whose ParentVehicleGroupID matches no other group's
                // PK_VehicleGroupID, so a group whose parent is absent from the response, or which
                // names itself as parent, starts at level 0.
                RecursionTree(ListVehicleGroupOrigin.FindAll(x => !ListVehicleGroupOrigin.Exists(y => x.PK_VehicleGroupID != y.PK_VehicleGroupID && x.ParentVehicleGroupID == y.PK_VehicleGroupID)), 0);
                // Shown only when the tree has items and several groups per vehicle are allowed,
                // matching CheckListVehicleGroup, which clears other ticks when that option is
                // off.
                IsVisibleCheckAllCheckbox = ListVehicleGroup != null && ListVehicleGroup.Count > 0 && CompanyConfigurationHelper.EnableOneVehicleInMultiGroup;
                return;
            });
        }

        /// <summary>
        /// Same flow as the assign load, but the vehicle IDs go into IncludeVehicleIds and
        /// IsVisibleCheckAllCheckbox is left as it was.
        /// </summary>
        private void GetListUnassignVehicleGroup(List<long> vehicleIDs)
        {
            RunOnBackground(async () =>
            {
                ClearList();
                LoadListVehicleGroupRequest request = new()
                {
                    CompanyID = CurrentUserGoto.CompanyID,
                    ExcludeListGroupID = new(),
                    IncludeVehicleIds = vehicleIDs,
                    UserID = CurrentUserGoto.UserID
                };
                return await _vehicleGroupService.GetListGroup(request);
            }, response =>
            {
                ListVehicleGroupResult = _mapper.MapListProperties<VehicleGroupAssignResponse>(response.data);
                ListVehicleGroupOrigin = response.data;
                RecursionTree(ListVehicleGroupOrigin.FindAll(x => !ListVehicleGroupOrigin.Exists(y => x.PK_VehicleGroupID != y.PK_VehicleGroupID && x.ParentVehicleGroupID == y.PK_VehicleGroupID)), 0);
                return;
            });
        }

        /// <summary>
        /// Runs independently of the group loads; its result is used only when navigating to add or
        /// edit a group.
        /// </summary>
        private void GetListUserAssignedVehicleGroup()
        {
            RunOnBackground(async () =>
            {
                var result = await _vehicleGroupService.GetUserGroup(CurrentUserGoto.CompanyID, CurrentUserGoto.UserID);
                return result;
            }, response =>
            {
                ListUserAssigned = response.data;
                return;
            });
        }

        /// <summary>
        /// Depth-first walk that appends each group and then its descendants, so children always
        /// follow their parent in ListVehicleGroup.
        /// </summary>
        private void RecursionTree(List<VehicleGroupAssignResponse> vehicleGroups, int level)
        {
            foreach (var item in vehicleGroups)
            {
                // Prepends " ---- " once per level and writes it back into Name on the shared
                // item; a group named C at level 2 becomes " ----  ---- C", and search later
                // matches against that prefixed name.
                for (int spaces = 0; spaces < level; spaces++)
                {
                    item.Name = $" ---- {item.Name}";
                }
                ListVehicleGroup.Add(item);
                // Once the level reaches 10, the call returns right after adding the current item,
                // which caps how deep the walk goes.
                if (level >= 10)
                {
                    return;
                }
                // Children already in the display list are skipped, so a parent cycle cannot add
                // an item twice or recurse without end.
                RecursionTree(ListVehicleGroupOrigin.FindAll(x => x.ParentVehicleGroupID == item.PK_VehicleGroupID && !ListVehicleGroup.ToList().Exists(y => y.PK_VehicleGroupID == x.PK_VehicleGroupID)), level + 1);
            }
        }
        #endregion
        #region Command
        /// <summary>
        /// Toggles the tapped group; when several groups per vehicle are not allowed, every other
        /// shown group is unticked, making the list single-choice.
        /// </summary>
        [RelayCommand]
        private void CheckListVehicleGroup(ItemTappedEventArgs args)
        {
            SafeExecute(() =>
            {
                var item = args.DataItem;
                if (item is VehicleGroupAssignResponse selected)
                {
                    selected.IsSelected = !selected.IsSelected;
                    if (!CompanyConfigurationHelper.EnableOneVehicleInMultiGroup)
                    {
                        foreach (var other in ListVehicleGroup.Where(x => x.PK_VehicleGroupID != selected.PK_VehicleGroupID).ToList())
                        {
                            other.IsSelected = false;
                        }
                    }
                    // Recomputed after every tap; All returns true on an empty list.
                    IsSelectedAllVehicleGroup = ListVehicleGroup.All(x => x.IsSelected);
                }
            });
        }

        /// <summary>
        /// Flips the tick-all flag and copies it onto every item currently shown, so after a search
        /// only the filtered items change.
        /// </summary>
        [RelayCommand]
        private void CheckAllListVehicleGroup()
        {
            SafeExecute(() =>
            {
                IsSelectedAllVehicleGroup = !IsSelectedAllVehicleGroup;
                foreach (var item in ListVehicleGroup)
                {
                    item.IsSelected = IsSelectedAllVehicleGroup;
                }
            });
        }

        [RelayCommand]
        private void SelectListVehicleGroup()
        {
            // Permission is checked before validation, and the confirmation dialog comes before
            // any request is sent.
            SafeExecute(async () =>
            {
                if (!CheckPermision(2027))
                {
                    _displayMessage.ShowMessageError(IsAssign ? LocalizationResourceManager.Current["ASSIGNVEHICLEGROUP_MESSAGE_ASSIGN_NOTPERMISSION"] : LocalizationResourceManager.Current["ASSIGNVEHICLEGROUP_MESSAGE_UNASSIGN_NOTPERMISSION"]);
                    return;
                }
                if (Validate())
                {
                    if (await _dialogpopup.ShowConfirmationDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"], (IsAssign ? LocalizationResourceManager.Current["ASSIGNVEHICLEGROUP_MESSAGE_ASSIGN_CONFIRM"] : LocalizationResourceManager.Current["ASSIGNVEHICLEGROUP_MESSAGE_UNASSIGN_CONFIRM"])))
                    {
                        // The using declaration keeps the HUD up until this lambda ends, covering
                        // the request and the navigation.
                        using var hud = new HUDService();
                        // Only ticked items in the current display list are sent; with groups 3
                        // and 7 ticked, GroupIDs becomes "3,7".
                        var groupIDList = ListVehicleGroup.Where(x => x.IsSelected).Select(x => x.PK_VehicleGroupID).ToList();
                        if (IsAssign)
                        {
                            AddVehicleToGroupRequest request = new()
                            {
                                CompanyID = CurrentUserGoto.CompanyID,
                                GroupIDs = string.Join(",", groupIDList),
                                ListOfVehicleIDs = ListSelectedVehicle.Select(x => x.VehicleId.ToString()).ToList(),
                                UserID = CurrentUserGoto.UserID
                            };
                            var response = await _vehicleGroupService.AddVehicleToGroup(request);
                            if (response.data)
                            {
                                var navigationParameter = new NavigationParameters
                                    {
                                        { "IsReloadVehicle", true }
                                    };
                                // On success the screen goes back, passing IsReloadVehicle to the
                                // previous page, and the success message is shown after the
                                // navigation.
                                await _navigationService.GoBackAsync(navigationParameter, true, true);
                                _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["ASSIGNVEHICLEGROUP_MESSAGE_ASSIGN_SUCCESS"]);
                                return;
                            }
                            _displayMessage.ShowMessageError(LocalizationResourceManager.Current["ASSIGNVEHICLEGROUP_MESSAGE_ASSIGN_FAIL"]);
                        }
                        else
                        {
                            DeleteVehicleFromGroupRequest request = new()
                            {
                                CompanyID = CurrentUserGoto.CompanyID,
                                GroupIDs = string.Join(",", groupIDList),
                                ListVehicleID = ListSelectedVehicle.Select(x => x.VehicleId).ToList(),
                                UserID = CurrentUserGoto.UserID
                            };
                            var response = await _vehicleGroupService.DeleteVehicleFromGroup(request);
                            if (response.data)
                            {
                                var navigationParameter = new NavigationParameters
                                    {
                                        { "IsReloadVehicle", true }
                                    };
                                await _navigationService.GoBackAsync(navigationParameter, true, true);
                                _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["ASSIGNVEHICLEGROUP_MESSAGE_UNASSIGN_SUCCESS"]);
                                return;
                            }
                            _displayMessage.ShowMessageError(LocalizationResourceManager.Current["ASSIGNVEHICLEGROUP_MESSAGE_UNASSIGN_FAIL"]);
                        }
                    }
                }
            });
        }

        [RelayCommand]
        private void Search(TextChangedEventArgs args)
        {
            // Each call cancels the previous wait, so the filter runs only after 500 ms without
            // another text change.
            if (cts != null)
            {
                cts.Cancel(true);
            }
            cts = new CancellationTokenSource();
            RunOnBackground(async () =>
            {
                // A cancelled delay ends with an exception, so a superseded keystroke never
                // reaches the filter below.
                await Task.Delay(500, cts.Token);
                if (string.IsNullOrWhiteSpace(args.NewTextValue))
                {
                    // Blank text restores all groups in response order rather than the tree order,
                    // with names still carrying their level prefixes.
                    return ListVehicleGroupOrigin.ToList();
                }
                // Groups with a null Name never match; matching uses UnSignContains on the
                // prefixed names.
                return ListVehicleGroupOrigin.FindAll(x => x.Name != null && x.Name.UnSignContains(args.NewTextValue));
            }, response =>
            {
                ListVehicleGroup = response.ToObservableCollection();
                // Keeps the tick-all state in line with the items now shown.
                IsSelectedAllVehicleGroup = ListVehicleGroup.All(x => x.IsSelected);
            }
            , null, null, null, false);
        }

        [RelayCommand]
        private void AddVehicleGroup()
        {
            // Passes a blank VehicleGroupAssignResponse as the group to modify, together with the
            // user and group lists.
            SafeExecute(async () =>
            {
                if (!CheckPermision(2024))
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["ASSIGNVEHICLEGROUP_MESSAGE_ADD_VEHICLEGROUP_NOTPERMISSION"]);
                    return;
                }
                var navigationParameter = new NavigationParameters
                    {
                        { "VehicleGroup", new VehicleGroupAssignResponse() },
                        { "UserAssignedList", ListUserAssigned },
                        { "VehicleGroupList", ListVehicleGroupResult }
                    };
                await _navigationService.NavigateAsync("NavigationPage/ModifyVehicleGroupPage", navigationParameter, modal: true, animated: true);
            });
        }

        [RelayCommand]
        private void EditVehicleGroup(object obj)
        {
            // Does nothing for a null or non-group argument; the permission check runs only once a
            // group is given, whereas delete checks permission first.
            SafeExecute(async () =>
            {
                if (obj != null)
                {
                    if (obj is VehicleGroupAssignResponse seleted)
                    {
                        if (!CheckPermision(2025))
                        {
                            _displayMessage.ShowMessageError(LocalizationResourceManager.Current["ASSIGNVEHICLEGROUP_MESSAGE_EDIT_VEHICLEGROUP_NOTPERMISSION"]);
                            return;
                        }
                        var navigationParameter = new NavigationParameters
                        {
                            { "VehicleGroup", seleted },
                            { "UserAssignedList", ListUserAssigned },
                            { "VehicleGroupList", ListVehicleGroupResult }
                        };
                        await _navigationService.NavigateAsync("NavigationPage/ModifyVehicleGroupPage", navigationParameter, modal: true, animated: true);
                    }
                }
            });
        }

        [RelayCommand]
        private void DeleteVehicleGroup(object obj)
        {
            SafeExecute(async () =>
            {
                if (!CheckPermision(2026))
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["ASSIGNVEHICLEGROUP_MESSAGE_DELETE_VEHICLEGROUP_NOTPERMISSION"]);
                    return;
                }
                if (obj != null)
                {
                    if (obj is VehicleGroupAssignResponse seleted)
                    {
                        // The request is sent only if the user confirms the dialog.
                        if (await _dialogpopup.ShowConfirmationDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"], (LocalizationResourceManager.Current["ASSIGNVEHICLEGROUP_MESSAGE_DELETE_VEHICLEGROUP_CONFIRM"])))
                        {
                            DeleteVehicleGroupRequest request = new()
                            {
                                CompanyID = CurrentUserGoto.CompanyID,
                                GroupID = seleted.PK_VehicleGroupID,
                                UserID = CurrentUserGoto.UserID
                            };
                            var response = await _vehicleGroupService.DeleteVehicleGroup(request);
                            if (response.data)
                            {
                                // After a delete, the list for the screen's mode is reloaded.
                                if (IsAssign)
                                {
                                    GetListAssignVehicleGroup();
                                }
                                else
                                {
                                    GetListUnassignVehicleGroup(ListSelectedVehicle.Select(x => x.VehicleId).ToList());
                                }
                                _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["ASSIGNVEHICLEGROUP_MESSAGE_DELETE_VEHICLEGROUP_SUCCESS"]);
                            }
                            else
                            {
                                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["ASSIGNVEHICLEGROUP_MESSAGE_DELETE_VEHICLEGROUP_FAIL"]);
                            }
                        }
                    }
                }
            });
        }
        #endregion
        /// <summary>
        /// Requires at least one ticked item in the displayed list, and shows an error message
        /// otherwise.
        /// </summary>
        private bool Validate()
        {
            if (!ListVehicleGroup.Any(x => x.IsSelected))
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["ASSIGNVEHICLEGROUP_MESSAGE_SELECTE_VEHICLEGROUP"]);
                return false;
            }
            return true;
        }
    }
}
