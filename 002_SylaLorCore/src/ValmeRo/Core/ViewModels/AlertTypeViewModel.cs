/*
 * Lets the user pick which alert types a configuration covers and passes that choice on to the
 * next setup page. Initialize reads the configuration being edited and the user's existing
 * configurations from navigation parameters. It then loads the company's alert types in the
 * background, sorts them by name and pre-selects those listed in the configuration's
 * comma-separated AlertTypeIDs. Row taps, the select-all toggle and a debounced name search all
 * work on the same item objects, so selections survive filtering. PushAlertVehicle joins the
 * selected IDs into a request and navigates to the time page for drivers or the vehicle page for
 * other users.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core;
using SylaLor.Core.Features;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Microsoft.Maui.Controls;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ValmeRo.Core.ViewModels
{
    public partial class AlertTypeViewModel : GpsViewModelBase
    {
        #region Field

        private readonly IAlertService _alertService;

        /// <summary>
        /// Configuration being edited; stays an empty response unless Initialize receives a
        /// non-null "AlertConfig" parameter.
        /// </summary>
        private AlertUserConfigurationsResponse AlertConfig = new AlertUserConfigurationsResponse();
        /// <summary>
        /// Carried through unchanged to the next page as the "ListAlertConfig" parameter.
        /// </summary>
        private List<AlertUserConfigurationsResponse> ListAlertConfig = new List<AlertUserConfigurationsResponse>();

        [ObservableProperty]
        bool isAllAlertTypeSelected;
        /// <summary>
        /// Full unfiltered list that Search filters from; after loading it is the same list
        /// instance as ListAlertType.
        /// </summary>
        private List<AlertCompanyConfigResponse> ListAlertTypeOrigin = new List<AlertCompanyConfigResponse>();
        /// <summary>
        /// Token source of the pending search, cancelled when a newer keystroke arrives.
        /// </summary>
        System.Threading.CancellationTokenSource cts;
        [ObservableProperty]
        List<AlertCompanyConfigResponse> listAlertType = new List<AlertCompanyConfigResponse>();
        #endregion

        #region Contructor

        public AlertTypeViewModel(ViewModelBaseServices baseServices, IAlertService alertService) : base(baseServices)
        {
            _alertService = alertService;
        }

        #endregion Contructor

        #region Initialize

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            if (parameters.ContainsKey("AlertConfig"))
            {
                var existingAlertConfig = parameters.GetValue<AlertUserConfigurationsResponse>("AlertConfig");
                if (existingAlertConfig != null)
                {
                    AlertConfig = existingAlertConfig;
                }
            }
            if (parameters.ContainsKey("ListAlertConfig"))
            {
                var existingAlertConfig = parameters.GetValue<List<AlertUserConfigurationsResponse>>("ListAlertConfig");
                if (existingAlertConfig != null)
                {
                    ListAlertConfig = existingAlertConfig;
                }
            }
            // Runs after both parameters are read because pre-selection depends on
            // AlertConfig.AlertTypeIDs.
            GetListAlertType();
        }

        #endregion Initialize

        #region Commands

        /// <summary>
        /// Copies the toggle's value to every item currently shown, so while a search is active
        /// only the filtered items change.
        /// </summary>
        [RelayCommand]
        void SelectAllAlertType()
        {
            SafeExecute(() =>
            {
                foreach (var item in ListAlertType)
                {
                    item.IsSelected = IsAllAlertTypeSelected;
                }
            });
        }

        [RelayCommand]
        void SelectAlertType(Syncfusion.Maui.ListView.ItemTappedEventArgs args)
        {
            SafeExecute(() =>
            {
                var item = args.DataItem as AlertCompanyConfigResponse;
                if (item != null)
                {
                    item.IsSelected = !item.IsSelected;
                    // Recomputes the select-all state after each tap; it becomes true only when
                    // every shown item is selected.
                    _platformService.RunOnUIThread(() =>
                    {
                        var isAllAlert = ListAlertType.All(l => l.IsSelected);
                        IsAllAlertTypeSelected = isAllAlert;
                    });
                }
            });
        }

        [RelayCommand]
        void PushAlertVehicle()
        {
            SafeExecute(async () =>
            {
                var alertType = ListAlertType.Where(l => l.IsSelected).ToList();
                if (alertType != null && alertType.Count > 0)
                {
                    // Selected type IDs 3 and 7 give "3,7".
                    string strAlertIds = string.Join(",", alertType.Select(x => x.FK_AlertTypeID).ToArray());
                    var config = new AlertUserConfigurationsRequest();
                    var parameters = new NavigationParameters();
                    // Drivers get an empty vehicle list and go straight to the time page, while
                    // other users keep the existing VehicleIDs and choose vehicles next; Id and
                    // ReceiveTimes of the edited configuration carry over in both branches.
                    if (UserInfo.UserType == UserType.Driver)
                    {
                        config = new AlertUserConfigurationsRequest
                        {
                            Id = AlertConfig == null ? 0 : AlertConfig.Id,
                            FK_UserID = CurrentUserGoto.UserID,
                            FK_CompanyID = CurrentUserGoto.CompanyID,
                            AlertTypeIDs = strAlertIds,
                            VehicleIDs = string.Empty,
                            ReceiveTimes = AlertConfig == null ? string.Empty : AlertConfig.ReceiveTimes
                        };
                        parameters = new NavigationParameters
                        {
                            { "AlertConfig", config },
                            { "ListAlertConfig", ListAlertConfig }
                        };
                        await _navigationService.NavigateAsync("AlertTimePage", parameters, false, true);
                    }
                    else
                    {
                        config = new AlertUserConfigurationsRequest
                        {
                            Id = AlertConfig == null ? 0 : AlertConfig.Id,
                            FK_UserID = CurrentUserGoto.UserID,
                            FK_CompanyID = CurrentUserGoto.CompanyID,
                            AlertTypeIDs = strAlertIds,
                            VehicleIDs = AlertConfig == null ? string.Empty : AlertConfig.VehicleIDs,
                            ReceiveTimes = AlertConfig == null ? string.Empty : AlertConfig.ReceiveTimes
                        };
                        parameters = new NavigationParameters
                        {
                            { "AlertConfig", config },
                            { "ListAlertConfig", ListAlertConfig }
                        };
                        await _navigationService.NavigateAsync("AlertVehiclePage", parameters, false, true);
                    }
                }
                else
                {
                    // With nothing selected, a localized error is shown and the user stays on this
                    // page.
                    _displayMessage.ShowMessageError(PelleNix.Localization.LocalizationResourceManager.Current["ALERTCONFIG_MESSAGE_SELECT_ALERTTYPE"], 5);
                }
            });
        }
        #endregion Commands

        #region Method

        /// <summary>
        /// Fetches the company's alert types off the UI thread; the second delegate receives the
        /// response and rebuilds the list from it.
        /// </summary>
        private void GetListAlertType()
        {
            RunOnBackground(async () =>
            {
                return await _alertService.GetAlertTypeAsync(CurrentUserGoto.CompanyID);
            },
            (lst) =>
            {
                ListAlertTypeOrigin.Clear();
                ListAlertType.Clear();
                if (lst != null && lst.data.Count > 0)
                {
                    List<AlertCompanyConfigResponse> listAlert = new List<AlertCompanyConfigResponse>();
                    // Each type is copied into a fresh response object holding only its ID and
                    // name, in name order.
                    var orderlst = lst.data.OrderBy(x => x.Name).ToList();
                    orderlst.ForEach(x =>
                    {
                        listAlert.Add(new AlertCompanyConfigResponse
                        {
                            FK_AlertTypeID = x.Id,
                            Name = x.Name
                        });
                    });

                    if (AlertConfig != null)
                    {
                        var type = AlertConfig.AlertTypeIDs;
                        if (!string.IsNullOrEmpty(type))
                        {
                            // For AlertTypeIDs "2,5" the items with FK_AlertTypeID 2 and 5 become
                            // selected; IDs with no matching type are skipped, and a non-numeric
                            // entry makes int.Parse throw.
                            var typeIds = type.Split(',');
                            foreach (string id in typeIds)
                            {
                                foreach (var item in listAlert)
                                {
                                    if (item.FK_AlertTypeID == int.Parse(id))
                                    {
                                        item.IsSelected = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    ListAlertType = listAlert;
                    // Both fields point to one list, so selections made on displayed items are
                    // kept in the origin list that searches copy from.
                    ListAlertTypeOrigin = listAlert;
                    var isAllAlert = ListAlertType.All(l => l.IsSelected);
                    IsAllAlertTypeSelected = isAllAlert;
                }
            }, null, null, null, true);
        }

        public string SeachValue { get; set; }

        /// <summary>
        /// Debounces typing: each call cancels the previous call's delay, so only text left
        /// unchanged for 500 ms reaches the filter.
        /// </summary>
        [RelayCommand]
        void Search(TextChangedEventArgs args)
        {
            RunOnBackground(async () =>
            {
                if (cts != null)
                {
                    cts.Cancel(true);
                }
                cts = new System.Threading.CancellationTokenSource();
                await Task.Delay(500, cts.Token); // debounce delay
                SeachValue = args.NewTextValue;
                // Filters a copy of the origin list; the items themselves are shared, so their
                // IsSelected flags persist across searches.
                return GetList(ListAlertTypeOrigin.ToList());
            },
            lst =>
            {
                var orderlst = lst.OrderBy(x => x.Name).ToList();
                ListAlertType = orderlst;
                // All returns true for an empty list, so a search matching nothing turns the
                // select-all state on.
                var isAllAlert = ListAlertType.All(l => l.IsSelected);
                IsAllAlertTypeSelected = isAllAlert;
            }, null, null, null, false);
        }

        /// <summary>
        /// Returns the passed list itself when the search text is blank, otherwise a new list of
        /// items whose name contains the text ignoring case, e.g. "spe" matches "Speeding".
        /// </summary>
        private List<AlertCompanyConfigResponse> GetList(List<AlertCompanyConfigResponse> lst)
        {
            var list = lst;
            if (!string.IsNullOrWhiteSpace(SeachValue))
            {
                list = list.FindAll(v => v.Name != null && v.Name.ToUpper().Contains(SeachValue.ToUpper()));
            }
            return list;
        }
        #endregion Method
    }
}
