/*
 * Runs the remote engine screen: it opens the turn-on or turn-off popup for the selected vehicle
 * and loads the paged history of engine commands. Both popup commands check the live vehicle list
 * in SessionStorage before anything is pushed. Turn-off also refuses a moving vehicle.
 * SearchDataReport turns the date range into whole-day bounds, fetches a page through the service,
 * and maps each row into labels for ListDatas.
 */
using PelleNix.Core.Extension;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Utilities;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Extension;
using SylaLor.Core.Helper;
using SylaLor.Entities.Constant;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace SylaLor.Core.Features
{
    public partial class RemoteEngineViewModel : ReportGpsViewModelBase
    {
        /// <summary>
        /// This is the only data source here, and SearchDataReport uses it to fetch history pages.
        /// </summary>
        private readonly IRemoteEngineService _remoteEngineService;
        /// <summary>
        /// The toolkit generates the bindable ListDatas property from this field; it is null after
        /// a search that returns no rows.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<ActionOnOffMachineLogResponse> listDatas;
        public override MenuKeyEnums MenuKey { get; set; } = MenuKeyEnums.RemoteEngine;

        public RemoteEngineViewModel(ViewModelBaseServices baseServices, IRemoteEngineService remoteEngineService) : base(baseServices)
        {
            _remoteEngineService = remoteEngineService;
        }

        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            // Only whether the key is present matters, and its value is ignored; a popup that
            // finishes can pass it to refresh the history.
            if (parameters != null && parameters.ContainsKey("IsReloadRemoteEngineHistory"))
            {
                SearchData();
            }
        }

        protected override void OnCompanyChanged(int companyID)
        {
            base.OnCompanyChanged(companyID);
            // The null-conditional is needed because ListDatas is set to null after an empty
            // search.
            ListDatas?.Clear();
        }

        [RelayCommand]
        private void OpenPopupTurnOnEngine()
        {
            SafeExecute(async () =>
            {
                // An empty plate means no vehicle is chosen, so the command stops before any
                // online lookup.
                if (string.IsNullOrEmpty(VehicleSelect.VehiclePlate))
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["REMOTEENGINE_MESSAGE_VEHICLE_SELECT_TO_TURNOFF"], CountMinutesShowMessageReport);
                    return;
                }

                // A null or empty online list counts as not online. If the list has rows but none
                // matches the vehicle id, neither a message nor a popup appears.
                if (SessionStorage.ListVehicleOnline != null && SessionStorage.ListVehicleOnline.Count > 0)
                {
                    var vehicleOnline = SessionStorage.ListVehicleOnline.Where(x => x.VehicleId == VehicleSelect.VehicleId).FirstOrDefault();
                    if (vehicleOnline != null)
                    {
                        var isLost = vehicleOnline.VehicleTime.IsLostGSMRemoteEngine();
                        if (!isLost)
                        {
                            // Both branches below replace this instance, so the configuration flag
                            // alone decides the first argument: true gives the password-titled
                            // popup, false the confirmation-titled one.
                            var morePopup = new ActionRemoteEnginePopup(false, true, VehicleSelect);
                            if (CompanyConfigurationHelper.IsDisplayPopupSendEngineControl)
                            {
                                morePopup = new ActionRemoteEnginePopup(true, true, VehicleSelect);
                            }
                            else
                            {
                                morePopup = new ActionRemoteEnginePopup(false, true, VehicleSelect);
                            }
                            // The second argument turns on the push animation. The popup gets
                            // VehicleSelect itself, so changes the popup's view model makes to the
                            // vehicle show here too.
                            await Mopups.Services.MopupService.Instance.PushAsync(morePopup, true);
                        }
                        else
                        {
                            _displayMessage.ShowMessageError(LocalizationResourceManager.Current["REMOTEENGINE_MESSAGE_VEHICLE_LOST_SIGNAL"], CountMinutesShowMessageReport);
                            return;
                        }
                    }
                }
                else
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["REMOTEENGINE_MESSAGE_VEHICLE_NOT_ONLINE"], CountMinutesShowMessageReport);
                    return;
                }
            });
        }

        /// <summary>
        /// Follows the same checks and popup choice as turn-on, plus one more step: a vehicle whose
        /// velocity counts as moving gets an error instead of the popup.
        /// </summary>
        [RelayCommand]
        private void OpenPopupTurnOffEngine()
        {
            SafeExecute(async () =>
            {
                if (string.IsNullOrEmpty(VehicleSelect.VehiclePlate))
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["REMOTEENGINE_MESSAGE_VEHICLE_SELECT_TO_TURNOFF"], CountMinutesShowMessageReport);
                    return;
                }

                if (SessionStorage.ListVehicleOnline != null && SessionStorage.ListVehicleOnline.Count > 0)
                {
                    var vehicleOnline = SessionStorage.ListVehicleOnline.Where(x => x.VehicleId == VehicleSelect.VehicleId).FirstOrDefault();
                    if (vehicleOnline != null)
                    {
                        var isLost = vehicleOnline.VehicleTime.IsLostGSMRemoteEngine();
                        if (!isLost)
                        {
                            var isMoving = vehicleOnline.Velocity.IsMoving();
                            if (!isMoving)
                            {
                                // As in the turn-on path, the branch below always replaces this
                                // instance, and the second argument false marks the command as
                                // turn-off.
                                var morePopup = new ActionRemoteEnginePopup(false, false, VehicleSelect);
                                if (CompanyConfigurationHelper.IsDisplayPopupSendEngineControl)
                                {
                                    morePopup = new ActionRemoteEnginePopup(true, false, VehicleSelect);
                                }
                                else
                                {
                                    morePopup = new ActionRemoteEnginePopup(false, false, VehicleSelect);
                                }
                                await Mopups.Services.MopupService.Instance.PushAsync(morePopup, true);
                            }
                            else
                            {
                                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["REMOTEENGINE_MESSAGE_VEHICLE_IS_MOVING"], CountMinutesShowMessageReport);
                                return;
                            }
                        }
                        else
                        {
                            _displayMessage.ShowMessageError(LocalizationResourceManager.Current["REMOTEENGINE_MESSAGE_VEHICLE_LOST_SIGNAL"], CountMinutesShowMessageReport);
                            return;
                        }
                    }
                }
                else
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["REMOTEENGINE_MESSAGE_VEHICLE_NOT_ONLINE"], CountMinutesShowMessageReport);
                    return;
                }
            });
        }

        /// <summary>
        /// RunOnBackground runs the fetch and passes its result to the second lambda, which fills
        /// ListDatas.
        /// </summary>
        public override void SearchDataReport()
        {
            RunOnBackground(async () =>
            {
                var request = new ActionOnOffMachineLogRequest()
                {
                    FK_UserID = CurrentUserGoto.UserID,
                    VehiclePlate = VehicleSelect.VehiclePlate,
                    StartDate = new DateTime(FromDate.Year, FromDate.Month, FromDate.Day, 0, 0, 0),
                    EndDate = new DateTime(ToDate.Year, ToDate.Month, ToDate.Day, 23, 59, 59),
                    PageIndex = PageIndex,
                    PageSize = PageSize
                };
                return await _remoteEngineService.GetData(request);
            }, (response) =>
            {
                // A null response, null data or zero rows all lead to the else branch.
                if (response != null && response.data != null && response.data.Count > 0)
                {
                    ListDatas = response.data.Select((r, i) =>
                    {
                        // Numbering is based on the row's place in this page, so every page starts
                        // at 1. A page of three rows gets 1, 2 and 3.
                        r.OrderNumber = i + 1;
                        // Only Action equal to true gets the turn-on label; false and null both
                        // get the turn-off label.
                        r.ActionStr = (r.Action == true) ? LocalizationResourceManager.Current["REMOTEENGINE_LABEL_TURNON"] : LocalizationResourceManager.Current["REMOTEENGINE_LABEL_TURNOFF"];
                        if (r.State != null)
                        {
                            switch (r.State)
                            {
                                // State 0 fills the message with the row's action label. States 1,
                                // 2, 3 and 100 use the same key without an argument. Any other
                                // state leaves StateStr as it came from the service.
                                case 0: r.StateStr = LocalizationResourceManager.Current["REMOTEENGINE_MESSAGE_SEND_CMD_SUCCESS", r.ActionStr];  break;
                                case 1:
                                case 2:
                                case 3:
                                case 100: r.StateStr = LocalizationResourceManager.Current["REMOTEENGINE_MESSAGE_SEND_CMD_SUCCESS"]; break;
                            }
                        }
                        return r;
                    }).ToObservableCollection();
                }
                else
                {
                    ListDatas = null;
                }
            });
        }
    }
}
