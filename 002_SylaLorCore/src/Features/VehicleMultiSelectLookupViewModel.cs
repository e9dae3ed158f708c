/*
 * Lets the user pick several vehicles from a list and sends the choice back to the previous page.
 * Initialize reads the lookup type, selected groups, a status list, the previously selected
 * vehicle IDs and an optional show-all flag from the navigation parameters, then starts InitData.
 * InitData runs GetListVehicle in the background, which picks a source list by lookup type and app
 * type, filters it, and narrows it to the selected groups. The result is sorted, mapped and
 * pre-ticked for vehicles chosen earlier. TapFinish sends the ticked vehicles and an all-selected
 * flag back through GoBackAsync.
 */
using PelleNix.Core.Extension;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Localization.Resources;
using PelleNix.Service.Utilities;
using PelleNix.Utilities.Logger;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Extension;
using SylaLor.Entities.Constant;
using SylaLor.Entities.Enums;
using SylaLor.Entities.ResponseEntity;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace SylaLor.Core.Features
{
    public partial class VehicleMultiSelectLookupViewModel : GpsViewModelBase
    {

        /// <summary>
        /// Set in Initialize and read by GetListVehicle to choose the source list and filter; it
        /// keeps the enum default if Initialize did not receive all four required parameters.
        /// </summary>
        VehicleLookUpType LookUpType;
        /// <summary>
        /// Group IDs used to narrow the list; null or empty means no group filter.
        /// </summary>
        int[] SelectedVehicleGroups;
        #region bienn



        [ObservableProperty]
        private ObservableCollection<VehicleOnline> _listVehicle = new();
        private readonly IMapper _mapper;
        /// <summary>
        /// When true, the hidden-flag filters in GetListVehicle are skipped; it stays false unless
        /// the "IsShowAllVehicle" parameter is passed.
        /// </summary>
        private bool _isShowAllHideVehicle;
        #endregion

        public VehicleMultiSelectLookupViewModel(ViewModelBaseServices baseServices, IMapper mapper) : base(baseServices)
        {
            _mapper = mapper;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // With no parameters nothing is loaded and ListVehicle stays empty.
            if (parameters == null)
            {
                return;
            }

            VehicleLookUpType lookUpType;
            int[] vehicleGroupsSelected;
            List<VehicleOnline> listVehicleStatus;
            List<long> currentSelectedVehicleId;
            // All four keys must be present; if any is missing no data is loaded and the show-all
            // flag is not read.
            if (parameters.TryGetValue("VehicleLookUpType", out lookUpType)
                && parameters.TryGetValue("VehicleGroupsSelected", out vehicleGroupsSelected)
                    && parameters.TryGetValue("VehicleStatusSelected", out listVehicleStatus)
                          && parameters.TryGetValue("CurrentSelectedVehicles", out currentSelectedVehicleId))

            {
                LookUpType = lookUpType;
                SelectedVehicleGroups = vehicleGroupsSelected;
                // A null status list becomes an empty one, so Sensor and Displacement lookups then
                // show an empty list instead of falling back to the session list.
                ListVehicleStatus = listVehicleStatus ?? new List<VehicleOnline>();
                CurrentSelectedVehicleID = currentSelectedVehicleId;
                if (parameters.TryGetValue("IsShowAllVehicle", out bool isShowAllHideVehicle))
                {
                    _isShowAllHideVehicle = isShowAllHideVehicle;
                }
                InitData();
            }
        }



        private void InitData()
        {
            RunOnBackground(
             async () => await GetListVehicle(SelectedVehicleGroups),
             result =>
            {
                // Clearing first leaves the page empty when the query returns nothing, since
                // ListVehicle is only replaced below when there are results.
                ListVehicle.Clear();
                if (result != null && result.Count > 0)
                {
                    // Final display order is SortOrder descending, then PrivateCode ascending; any
                    // ordering done in GetListVehicle survives only among ties on both keys.
                    var orderedResult = _mapper.MapListProperties<VehicleOnline>(result
                       .OrderByDescending(x => x.SortOrder)
                       .ThenBy(x => x.PrivateCode)
                       .ToList());
                    ListVehicle = orderedResult.ToObservableCollection();
                    // Restores the earlier selection by ticking every vehicle whose VehicleId is
                    // in CurrentSelectedVehicleID.
                    foreach (var item in ListVehicle.Where(v => CurrentSelectedVehicleID.Contains(v.VehicleId)))
                    {
                        item.IsSelected = true;
                    }


                }
            });
        }


        /// <summary>
        /// Runs synchronously and returns an already completed task; on an exception the error is
        /// logged and whatever was collected so far is returned.
        /// </summary>
        public Task<List<VehicleOnline>> GetListVehicle(int[] groupids)
        {
            var result = new List<VehicleOnline>();
            try
            {
                var resultAll = new List<VehicleOnline>();
                // Sensor and Displacement lookups use the caller's status list as is, without the
                // MessageId filters applied to the session list.
                if ((LookUpType == VehicleLookUpType.Sensor || LookUpType == VehicleLookUpType.Displacement)
                    && ListVehicleStatus != null)
                {
                    resultAll = ListVehicleStatus;
                }
                else if (PelleNix.Core.App.AppType == 1)
                {
                    // For AppType 1 only the hidden-all-feature flag is checked, whatever the
                    // lookup type, and no MessageId values are excluded.
                    resultAll = SessionStorage.ListVehicleOnline.Where(v => _isShowAllHideVehicle || !v.Flags.IsHiddenAllFeature()).ToList();
                }
                else
                {
                    switch (LookUpType)
                    {
                        case VehicleLookUpType.Online:
                            // Online excludes the listed MessageId values and, unless show-all is
                            // set, vehicles flagged hidden on the online page.
                            resultAll = SessionStorage.ListVehicleOnline.Where
                                    (x => x.MessageId != 65 && x.MessageId != 254
                                     && x.MessageId != 128 && x.MessageId != 3
                                     && x.MessageId != 2
                                     && (_isShowAllHideVehicle || !x.Flags.IsHiddenOnlinePage())).ToList();

                            break;
                        case VehicleLookUpType.Event:
                        case VehicleLookUpType.MessageInBox:
                            resultAll = SessionStorage.ListVehicleOnline.Where
                                   (x => x.MessageId != 65 && x.MessageId != 254
                                    && x.MessageId != 128 && x.MessageId != 3
                                    && x.MessageId != 2
                                       ).ToList();
                            break;
                        case VehicleLookUpType.Camera:
                            resultAll = SessionStorage.ListVehicleOnline.Where
                                   (x => x.MessageId != 65 && x.MessageId != 254
                                    && x.MessageId != 128 && x.MessageId != 3
                                    && x.MessageId != 2
                                       ).ToList();
                            break;
                        case VehicleLookUpType.VehicleIdle:
                            resultAll = SessionStorage.ListVehicleOnline.Where
                                   (x => x.MessageId != 65 && x.MessageId != 254
                                    && x.MessageId != 128 && x.MessageId != 3
                                    && x.MessageId != 2
                                       ).OrderByDescending(x => x.SortOrder).ToList();
                            break;
                        case VehicleLookUpType.TemperatureSensor:
                            // Keeps MessageId 3 and 2 and orders by boolean keys, where false
                            // sorts before true in ThenBy. For IDs 3, 2, 1, 0, 5 the order is 3,
                            // 5, 0, 1, 2: 3 first from the descending key, then 2 last, 1 before
                            // it and 0 before that.
                            resultAll = SessionStorage.ListVehicleOnline.Where
                                   (x => x.MessageId != 65 && x.MessageId != 254
                                    && x.MessageId != 128).OrderByDescending(x => x.MessageId == 3)
                                   .ThenBy(x => x.MessageId == 2)
                                   .ThenBy(x => x.MessageId == 1)
                                   .ThenBy(x => x.MessageId == 0)
                                   .ToList();
                            break;
                        // GSM also requires DeviceNetworkType to be 2 or 3.
                        case VehicleLookUpType.GSM:
                            resultAll = SessionStorage.ListVehicleOnline.Where
                                   (x => x.MessageId != 65 && x.MessageId != 254
                                    && x.MessageId != 128 && x.MessageId != 3
                                    && x.MessageId != 2
                                    && (x.DeviceNetworkType == 2 || x.DeviceNetworkType == 3)).ToList();
                            break;
                        default:
                            resultAll = SessionStorage.ListVehicleOnline.Where
                                 (x => x.MessageId != 65 && x.MessageId != 254
                                  && x.MessageId != 128 && x.MessageId != 3
                                  && x.MessageId != 2
                                     ).ToList();
                            break;
                    }
                }


                // Each group adds the vehicles whose GroupIDs contains that ID's text, so a
                // vehicle in two selected groups is added twice before the final Distinct call.
                if (groupids != null && groupids.Length > 0)
                {
                    foreach (var item in groupids)
                    {
                        var itemResult = resultAll.FindAll(v => v.GroupIDs.Contains(item.ToString()));

                        if (itemResult != null && itemResult.Count > 0)
                        {
                            // The hidden-all-feature filter is applied again here, on top of any
                            // filtering done above.
                            result.AddRange(itemResult.Where(v => _isShowAllHideVehicle || !v.Flags.IsHiddenAllFeature()));

                        }
                    }
                }
                else
                {
                    result = resultAll.Where(v => _isShowAllHideVehicle || !v.Flags.IsHiddenAllFeature()).ToList();
                }

            }
            catch (System.Exception ex)
            {
                Logger.WriteError(MethodBase.GetCurrentMethod().Name, ex);
            }
            return Task.FromResult(result.Distinct().ToList());
        }

        [RelayCommand]
        void TapFinish()
        {
            SafeExecute(async () =>
            {
                var dataSelected = ListVehicle.Where(item => item.IsSelected).ToList();
                bool checkIsSelectedAll = false;
                // Counts match when every listed vehicle is ticked. An empty list gives 0 == 0, so
                // IsSelectedAll is true with nothing selected.
                if (dataSelected.Count == ListVehicle.Count)
                {
                    checkIsSelectedAll = true;
                }
                // The selected list is rebuilt from ListVehicle rather than reusing dataSelected,
                // and both values go back to the previous page through GoBackAsync.
                await _navigationService.GoBackAsync(new NavigationParameters
                {
                    { "ListVehicleSelected", ListVehicle.Where(item => item.IsSelected).ToList() },
                    { "IsSelectedAll", checkIsSelectedAll }
                });
            });
        }
    }
}
