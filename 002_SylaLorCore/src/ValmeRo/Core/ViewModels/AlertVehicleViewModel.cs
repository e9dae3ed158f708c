/*
 * Lets the user pick which vehicles an alert configuration applies to and passes the result on to
 * the alert time page. Initialize receives the request built on the alert-type page along with the
 * existing configurations. When that request is present, it maps the session's online vehicles,
 * sorted by PrivateCode, into selectable items and pre-selects those in its comma-separated
 * VehicleIDs. PushAlertTime joins the selected vehicle IDs into a new request that keeps the other
 * fields of the incoming one.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core;
using SylaLor.Core.Features;
using SylaLor.Entities.Constant;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using PelleNix.Core.Extension;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Service.Utilities;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace ValmeRo.Core.ViewModels
{
    public partial class AlertVehicleViewModel : GpsViewModelBase
    {
        #region Field
        private readonly IAlertService _alertService;
       private readonly PelleNix.Service.Utilities.IMapper _mapper;

        [ObservableProperty]
        ObservableCollection<VehicleOnline> listAlertVehicle = new ObservableCollection<VehicleOnline>();
        /// <summary>
        /// Passed on unchanged to the time page.
        /// </summary>
        public List<AlertUserConfigurationsResponse> ListAlertConfig = new List<AlertUserConfigurationsResponse>();
        /// <summary>
        /// Request received from the previous page; its Id, AlertTypeIDs and ReceiveTimes are
        /// copied into the request PushAlertTime builds.
        /// </summary>
        public AlertUserConfigurationsRequest AlertConfig = new AlertUserConfigurationsRequest();
        #endregion

        #region Contructor

        public AlertVehicleViewModel(ViewModelBaseServices baseServices, IAlertService alertService, PelleNix.Service.Utilities.IMapper mapper) : base(baseServices)
        {
            _alertService = alertService;
               _mapper = mapper;
        }

        #endregion Contructor

        #region Initialize

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            if (parameters.ContainsKey("AlertConfig"))
            {
                var existingAlertConfig = parameters.GetValue<AlertUserConfigurationsRequest>("AlertConfig");
                if (existingAlertConfig != null)
                {
                   AlertConfig = existingAlertConfig;
                    // The vehicle list is built only when a non-null request arrives; otherwise
                    // ListAlertVehicle stays empty.
                    GetListAlertVehicle();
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
        }
        #endregion Initialize

        #region Commands

        [RelayCommand]
        void PushAlertTime()
        {
            SafeExecute(async () =>
            {
                var alertVeh = ListAlertVehicle.Where(l => l.IsSelected).ToList();
                if (alertVeh != null && alertVeh.Count > 0)
                {
                    // Selected vehicles 12 and 40 give "12,40", replacing whatever VehicleIDs the
                    // incoming request held.
                    string strVehids = string.Join(",", alertVeh.Select(x => x.VehicleId).ToArray());
                    var config = new AlertUserConfigurationsRequest
                    {
                        Id = AlertConfig.Id,
                        FK_UserID = CurrentUserGoto.UserID,
                        FK_CompanyID = CurrentUserGoto.CompanyID,
                        AlertTypeIDs = AlertConfig.AlertTypeIDs,
                        VehicleIDs = strVehids,
                        ReceiveTimes = AlertConfig.ReceiveTimes ?? string.Empty
                    };
                    var parameters = new NavigationParameters
                    {
                        { "AlertConfig", config },
                        { "ListAlertConfig", ListAlertConfig }
                    };
                    await _navigationService.NavigateAsync("AlertTimePage", parameters, false, true);
                }
                else
                {
                    // With no vehicle selected, a localized error is shown and no navigation
                    // happens.
                    _displayMessage.ShowMessageError(PelleNix.Localization.LocalizationResourceManager.Current["COMMON_MESSAGE_SELECTVEHICLE"], 5);
                }
            });
        }
        #endregion Commands

        #region Method

        /// <summary>
        /// Runs synchronously on the caller's thread inside a using block, so the HUDService is
        /// disposed once mapping and pre-selection finish or throw.
        /// </summary>
        void GetListAlertVehicle()
        {
            using (new HUDService(""))
            {
                var vehiclelst = _mapper.MapListProperties<VehicleOnline>(SessionStorage.ListVehicleOnline.OrderBy(x => x.PrivateCode).ToList());

                // An empty or missing mapped list leaves ListAlertVehicle unchanged.
                if (vehiclelst != null && vehiclelst.Count > 0 && AlertConfig != null)
                {
                    var vehicleType = AlertConfig.VehicleIDs;
                    if (!string.IsNullOrEmpty(vehicleType))
                    {
                        // Each ID marks the first vehicle with that VehicleId; unknown IDs are
                        // ignored, and a non-numeric entry makes int.Parse throw.
                        var typeIds = vehicleType.Split(',');

                        foreach (string id in typeIds)
                        {
                            foreach (var item in vehiclelst)
                            {
                                if (item.VehicleId == int.Parse(id))
                                {
                                    item.IsSelected = true;
                                    break;
                                }
                            }
                        }
                    }
                    // Replaces the collection as a whole, so the observable property raises one
                    // change notification instead of one per item.
                    ListAlertVehicle = vehiclelst.ToObservableCollection();
                }
            }
        }
        public string SeachValue { get; set; }
        #endregion Method
    }
}
