/*
 * Turns a menu key string into a navigation action, together with an optional vehicle selected by
 * the user. OnTapMenu is the entry point. It sends five keys to tab selection and a few keys to
 * helpers that check camera packages or the app type. Other keys are renamed or passed through to
 * NavigateMenuPage, which builds a "NavigationPage/{page}" route. Every helper attaches the
 * vehicle only when it is non-null and its VehicleId is above zero; otherwise it navigates without
 * parameters. The video and image helpers first ask PackageCameraHelper whether the plate has the
 * feature. If it does not, they show a confirmation dialog that can dial the GPS hotline.
 */
using PelleNix.Core;
using PelleNix.Core.Helpers;
using PelleNix.Core.Interfaces;
using PelleNix.Localization;
using Microsoft.Maui.ApplicationModel.Communication;
using SylaLor.Core.Features;
using SylaLor.Core.Helper;
using SylaLor.Entities.Constant;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Core.Interfaces
{
    public class NavigateMenuService : INavigateMenuService
    {
        /// <summary>
        /// Performs every route-based navigation and tab selection. Its Navigation is bound once,
        /// in the constructor.
        /// </summary>
        private readonly INavigationService _navigationService;
        /// <summary>
        /// Used to show the "feature not supported" dialogs on the UI thread.
        /// </summary>
        private readonly IPlatformService _platformService;
        private readonly IDialogPopupService _dialogpopup;
        /// <summary>
        /// Reads Application.Current.MainPage.Navigation at construction time. The service
        /// therefore needs a main page to exist before it is created, and it stays bound to that
        /// page's navigation stack afterwards.
        /// </summary>
        public NavigateMenuService(INavigationService navigationService, IPlatformService platformService, IDialogPopupService dialogpopup)
        {
            _navigationService = navigationService;
            _platformService = platformService;
            _dialogpopup = dialogpopup;
            _navigationService.Navigation = Application.Current.MainPage.Navigation;
        }

        /// <summary>
        /// Several keys lead to pages with other names. For example, "VehicleDebtMoneyPage" opens
        /// "NavigationPage/VehicleFeePage" and "ChartFuelReportPage" opens
        /// "NavigationPage/FuelChartReportPage".
        /// </summary>
        public async Task OnTapMenu(string menuKey, Vehicle carinfo)
        {
            switch (menuKey)
            {
                // These five keys are tab names, so they select an existing tab instead of pushing
                // a new page.
                case "HomePage":
                case "ListVehiclePage":
                case "OnlinePage":
                case "RoutePage":
                case "AccountPage":
                    await NavigateTabPage(menuKey, carinfo);
                    break;
                case "ImageManagingPage":
                    await GotoImageMonitoringPage(carinfo);
                    break;
                // This key goes through the image-package check and opens the image list page, not
                // a video page.
                case "ListCameraVehicle":
                    await GotoCameraPage(carinfo);
                    break;
                case "CameraManagingPage":
                case "MonitorVideoListPage":
                    await GotoVideoPage(carinfo);
                    break;
                case "ExportVideoPage":
                    await GotoExportVideoPage(carinfo);
                    break;
                case "StopParkingVehicleReportPage":
                    await NavigateMenuPage("StopParkingPage", carinfo);
                    break;
                // Both keys open the same playback page, which is built directly rather than
                // reached by route.
                case "CameraTimeChart":
                case "CameraRestream":
                    await GotoVideoPlaybackPage(carinfo);
                    break;
                case "VehicleDebtMoneyPage":
                    await NavigateMenuPage("VehicleFeePage", carinfo);
                    break;
                case "ActivitySummariesReportPage":
                    await NavigateMenuPage("ActivitySummariesPage", carinfo);
                    break;
                case "ActivityDetailsReportPage":
                    await NavigateMenuPage("ActivityDetailsPage", carinfo);
                    break;
                case "ChartFuelReportPage":
                    await NavigateMenuPage("FuelChartReportPage", carinfo);
                    break;
                // This route ignores the vehicle and always passes IsGotoMenu = true.
                case "RankDriverPage":
                    var driverrankparam = new NavigationParameters();
                    driverrankparam.Add("IsGotoMenu", true);
                    await _navigationService.NavigateAsync("NavigationPage/KpiDriverRankPage", driverrankparam);
                    break;
                case "MachineVehicleReport":
                    await NavigateMenuPage("MachineVehicleReportPage", carinfo);
                    break;
                case "ReportTableTemperature":
                    await NavigateMenuPage("TemperatureReportPage", carinfo);
                    break;
                case "TemperatureChartPage":
                    await NavigateMenuPage("TemperatureChartReportPage", carinfo);
                    break;
                case "StationDetailsPage":
                    await NavigateMenuPage("StationDetailsReportPage", carinfo);
                    break;
                case "TransportBusinessPage":
                    await NavigateMenuPage("TransportBusinessReportPage", carinfo);
                    break;
                case "SendEngineControlPage":
                    await NavigateMenuPage("RemoteEnginePage", carinfo);
                    break;
                case "InvalidPapersPage":
                    await NavigateMenuPage("PaperModifyPage", carinfo);
                    break;
                case "ListPapersPage":
                    await NavigateMenuPage("PaperListPage", carinfo);
                    break;
                case "FavoritesConfigurationsPage":
                    await NavigateMenuPage("FavoritesConfigurationsPage", carinfo);
                    break;
                case "SupportClientPage":
                    await GotoSupportPage(carinfo);
                    break;
                // Opens the driver editor in create mode: a new empty DriverInfoModel,
                // IsUpdateDriver false and IsGotoMenu true. No vehicle is passed.
                case "AddDriverInfoPage":
                    var driverparam = new NavigationParameters();
                    driverparam.Add("Driver", new DriverInfoModel());
                    driverparam.Add("IsUpdateDriver", false);
                    driverparam.Add("IsGotoMenu", true);
                    await _navigationService.NavigateAsync("NavigationPage/ModifyDriverPage", driverparam);
                    break;
                case "VehicleDetailPage":
                    await GotoVehicleDetailPage(carinfo);
                    break;
                case "SwipeCardPage":
                    await NavigateMenuPage("SwipeCardPage", carinfo);
                    break;
                case "AlertPassengerPage":
                    await NavigateMenuPage("AlertPassengerPage", carinfo);
                    break;
                case "MessagesOnlinePage":
                    // Null is passed on purpose, so this page never receives a vehicle even when
                    // one is selected.
                    await NavigateMenuPage("MessagesOnlinePage", null);
                    break;
                case "ExpenceManagementPage":
                    await NavigateMenuPage("ExpenseManagementPage", carinfo);
                    break;
                case "DashboardPage":
                    await NavigateMenuPage("DashboardPage", carinfo);
                    break;
                // Any key not listed is used as the page name itself. For example, "Foo" with no
                // vehicle navigates to "NavigationPage/Foo".
                default:
                    await NavigateMenuPage(menuKey, carinfo);
                    break;
            }
        }

        /// <summary>
        /// The tab is chosen by the menu key. A vehicle with VehicleId 0 or below is treated the
        /// same as no vehicle, and the tab gets no parameters.
        /// </summary>
        public async Task NavigateTabPage(string menuKey, Vehicle carinfo)
        {
            if (carinfo != null && carinfo.VehicleId > 0)
            {
                await _navigationService.SelectTabAsync(menuKey, new NavigationParameters
                {
                    { "Vehicle", carinfo }
                });
            }
            else
            {
                await _navigationService.SelectTabAsync(menuKey);
            }
        }

        /// <summary>
        /// For example, page "DashboardPage" with a vehicle whose VehicleId is 5 navigates to
        /// "NavigationPage/DashboardPage" with a "Vehicle" parameter. The same call with VehicleId
        /// 0 sends no parameters.
        /// </summary>
        public async Task NavigateMenuPage(string page, Vehicle carinfo)
        {
            if (carinfo != null && carinfo.VehicleId > 0)
            {
                var parameters = new NavigationParameters()
                {
                    { "Vehicle", carinfo }
                };
                await _navigationService.NavigateAsync($"NavigationPage/{page}", parameters);
            }
            else
            {
                await _navigationService.NavigateAsync($"NavigationPage/{page}");
            }
        }

        /// <summary>
        /// With no valid vehicle, the list page opens with no parameters and no package check.
        /// </summary>
        public async Task GotoVideoPage(Vehicle carinfo)
        {
            if (carinfo != null && carinfo.VehicleId > 0)
            {
                if (PackageCameraHelper.CheckVehcleHasVideo(carinfo.VehiclePlate))
                {
                    // Only plate, id and private code are copied into a VehicleCameraModel. It is
                    // sent under the key "VehicleCamera", while the export and image pages receive
                    // their model under "Vehicle".
                    var vehicle = new VehicleCameraModel
                    {
                        VehiclePlate = carinfo.VehiclePlate,
                        VehicleId = carinfo.VehicleId,
                        PrivateCode = carinfo.PrivateCode,
                    };
                    var parameter = new NavigationParameters()
                    {
                        { "VehicleCamera", vehicle }
                    };
                    await _navigationService.NavigateAsync("NavigationPage/MonitorVideoListPage", parameter);
                }
                else
                {
                    // The dialog is posted to the UI thread and not awaited, so this method
                    // returns before the user answers. The message is filled with the vehicle's
                    // private code and the hotline, and confirming it opens the phone dialer.
                    _platformService.RunOnUIThread(async () =>
                    {
                        var result = await _dialogpopup.ShowConfirmationDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"], LocalizationResourceManager.Current["COMMON_MESSAGE_FEATURE_NOT_SUPPORT_VIDEO", carinfo.PrivateCode, MobileSettingHelper.HotlineGps], LocalizationResourceManager.Current["COMMON_LABEL_CONTACT"]);
                        if (result)
                        {
                            PhoneDialer.Open(MobileSettingHelper.HotlineGps);
                        }
                    });
                }
            }
            else
            {
                await _navigationService.NavigateAsync("NavigationPage/MonitorVideoListPage");
            }
        }

        public async Task GotoExportVideoPage(Vehicle carinfo)
        {
            if (carinfo != null && carinfo.VehicleId > 0)
            {
                if (PackageCameraHelper.CheckVehcleHasVideo(carinfo.VehiclePlate))
                {
                    // Unlike the video list model, this one also carries the Imei.
                    var vehicle = new VehicleCameraModel
                    {
                        VehiclePlate = carinfo.VehiclePlate,
                        VehicleId = carinfo.VehicleId,
                        PrivateCode = carinfo.PrivateCode,
                        Imei = carinfo.Imei
                    };
                    var parameter = new NavigationParameters()
                    {
                        { "Vehicle", vehicle }
                    };
                    await _navigationService.NavigateAsync("NavigationPage/ExportVideoPage", parameter);
                }
                else
                {
                    _platformService.RunOnUIThread(async () =>
                    {
                        var result = await _dialogpopup.ShowConfirmationDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"], LocalizationResourceManager.Current["COMMON_MESSAGE_FEATURE_NOT_SUPPORT_VIDEO", carinfo.PrivateCode, MobileSettingHelper.HotlineGps], LocalizationResourceManager.Current["COMMON_LABEL_CONTACT"]);
                        if (result)
                        {
                            PhoneDialer.Open(MobileSettingHelper.HotlineGps);
                        }
                    });
                }
            }
            else
            {
                await _navigationService.NavigateAsync("NavigationPage/ExportVideoPage");
            }
        }

        /// <summary>
        /// Works like the video helpers, but it checks the image package and shows the
        /// image-specific "not supported" message.
        /// </summary>
        public async Task GotoImageMonitoringPage(Vehicle carinfo)
        {
            if (carinfo != null && carinfo.VehicleId > 0)
            {
                if (PackageCameraHelper.CheckVehcleHasImage(carinfo.VehiclePlate))
                {
                    var vehicle = new VehicleCameraModel()
                    {
                        VehiclePlate = carinfo.VehiclePlate,
                        VehicleId = carinfo.VehicleId,
                        Imei = carinfo.Imei,
                        PrivateCode = carinfo.PrivateCode
                    };
                    var parameter = new NavigationParameters()
                    {
                        { "Vehicle", vehicle }
                    };
                    await _navigationService.NavigateAsync("NavigationPage/ImageMonitoringPage", parameter);
                }
                else
                {
                    _platformService.RunOnUIThread(async () =>
                    {
                        var result = await _dialogpopup.ShowConfirmationDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"], LocalizationResourceManager.Current["COMMON_MESSAGE_FEATURE_NOT_SUPPORT_IMAGE", carinfo.PrivateCode, MobileSettingHelper.HotlineGps], LocalizationResourceManager.Current["COMMON_LABEL_CONTACT"]);
                        if (result)
                        {
                            PhoneDialer.Open(MobileSettingHelper.HotlineGps);
                        }
                    });
                }
            }
            else
            {
                await _navigationService.NavigateAsync("NavigationPage/ImageMonitoringPage");
            }
        }

        public async Task GotoSupportPage(Vehicle carinfo)
        {
            // Only app types N, T and V have the support-issue page. Every other app type dials a
            // hotline directly and does not navigate.
            if (App.AppType == (int)AppType.N || App.AppType == (int)AppType.T || App.AppType == (int)AppType.V)
            {
                if (carinfo != null && carinfo.VehicleId > 0)
                {
                    var parameter = new NavigationParameters()
                    {
                        { "Vehicle", carinfo }
                    };
                    await _navigationService.NavigateAsync("NavigationPage/SupportIssuePage", parameter);
                }
                else
                {
                    await _navigationService.NavigateAsync("NavigationPage/SupportIssuePage");
                }
            }
            else
            { 
                CallHotLine();
            }
        }

        /// <summary>
        /// Does nothing when the vehicle is null or its VehicleId is 0 or below. No page opens in
        /// that case.
        /// </summary>
        public async Task GotoVehicleDetailPage(Vehicle carinfo)
        {
            if (carinfo != null && carinfo.VehicleId > 0)
            {
                var parameter = new NavigationParameters()
                {
                    { "Vehicle", carinfo }
                };

                // When the session has camera packages and one matches the camera form of this
                // plate, VehicleCamera = true is added. In every other case the page opens with
                // only the vehicle.
                if (SessionStorage.ListBACameraPackage != null && SessionStorage.ListBACameraPackage.Count > 0)
                {
                    // The camera package list stores plates with a "_C" suffix. A plate "ABC" is
                    // looked up as "ABC_C", and a plate that already contains "_C" anywhere is
                    // used unchanged.
                    var plate = carinfo.VehiclePlate.Contains("_C") ? carinfo.VehiclePlate : (carinfo.VehiclePlate + "_C");
                    if (SessionStorage.ListBACameraPackage.FirstOrDefault(x => x.VehiclePlate == plate) != null)
                    {
                        parameter.Add("VehicleCamera", true);
                        await _navigationService.NavigateAsync("NavigationPage/VehicleDetailPage", parameter);
                    }
                    else
                    {
                        await _navigationService.NavigateAsync("NavigationPage/VehicleDetailPage", parameter);
                    }
                }
                else
                {
                    await _navigationService.NavigateAsync("NavigationPage/VehicleDetailPage", parameter);
                }
            }
        }

        public async Task GotoVideoPlaybackPage(Vehicle carinfo)
        {
            if (carinfo != null && carinfo.VehicleId > 0)
            {
                if (PackageCameraHelper.CheckVehcleHasVideo(carinfo.VehiclePlate))
                {
                    // A new Vehicle holding only plate, id and private code is passed to the page
                    // constructor. The page therefore never sees the caller's full Vehicle object.
                    var vehicle = new Vehicle
                    {
                        VehiclePlate = carinfo.VehiclePlate,
                        VehicleId = carinfo.VehicleId,
                        PrivateCode = carinfo.PrivateCode,
                    };
                    var parameter = new NavigationParameters()
                    {
                        { "Vehicle", vehicle }
                    };
                    // The page instance is created here and wrapped in a NavigationPage, instead
                    // of being resolved from a route string.
                    await _navigationService.NavigateAsync(new NavigationPage(new PlaybackVideoPage(parameter)));
                }
                else
                {
                    _platformService.RunOnUIThread(async () =>
                    {
                        var result = await _dialogpopup.ShowConfirmationDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"], LocalizationResourceManager.Current["COMMON_MESSAGE_FEATURE_NOT_SUPPORT_VIDEO", carinfo.PrivateCode, MobileSettingHelper.HotlineGps], LocalizationResourceManager.Current["COMMON_LABEL_CONTACT"]);
                        if (result)
                        {
                            PhoneDialer.Open(MobileSettingHelper.HotlineGps);
                        }
                    });
                }
            }
            else
            {
                // Without a valid vehicle the playback page receives null parameters.
                await _navigationService.NavigateAsync(new NavigationPage(new PlaybackVideoPage(null)));
            }
        }

        /// <summary>
        /// Works like the image monitoring helper, but it sends a copied Vehicle, including its
        /// Imei, to the image list page.
        /// </summary>
        public async Task GotoCameraPage(Vehicle carinfo)
        {
            if (carinfo != null && carinfo.VehicleId > 0)
            {
                if (PackageCameraHelper.CheckVehcleHasImage(carinfo.VehiclePlate))
                {
                    var vehicle = new Vehicle
                    {
                        VehiclePlate = carinfo.VehiclePlate,
                        VehicleId = carinfo.VehicleId,
                        Imei = carinfo.Imei,
                        PrivateCode = carinfo.PrivateCode
                    };
                    var parameter = new NavigationParameters()
                    {
                        { "Vehicle", vehicle }
                    };
                    await _navigationService.NavigateAsync("NavigationPage/ListImageVehiclePage", parameter);
                }
                else
                {
                    // In this branch the platform and dialog services are fetched through
                    // ServiceHelpers. These locals hide the injected fields of the same names.
                    var _platformService = ServiceHelpers.GetService<IPlatformService>();
                    var _dialogpopup = ServiceHelpers.GetService<IDialogPopupService>();
                    _platformService.RunOnUIThread(async () =>
                    {
                        var result = await _dialogpopup.ShowConfirmationDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"], LocalizationResourceManager.Current["COMMON_MESSAGE_FEATURE_NOT_SUPPORT_IMAGE", carinfo.PrivateCode, MobileSettingHelper.HotlineGps], LocalizationResourceManager.Current["COMMON_LABEL_CONTACT"]);
                        if (result)
                        {
                            PhoneDialer.Open(MobileSettingHelper.HotlineGps);
                        }
                    });
                }
            }
            else
            {
                await _navigationService.NavigateAsync("NavigationPage/ListImageVehiclePage");
            }
        }

        #region Private

        /// <summary>
        /// Dials the GPS hotline from MobileSettingHelper. When a partner config exists with a
        /// non-empty Email, the partner config's Hotline number is dialed instead. An empty number
        /// dials nothing.
        /// </summary>
        private void CallHotLine()
        {
            try
            {
                var _hotline = MobileSettingHelper.HotlineGps;
                if (GlobalResources.Current.PartnerConfig != null && !string.IsNullOrEmpty(GlobalResources.Current.PartnerConfig.Email))
                {
                    _hotline = GlobalResources.Current.PartnerConfig.Hotline;
                }

                if (!string.IsNullOrEmpty(_hotline))
                    PhoneDialer.Open(_hotline);
            }
            catch
            {
                // If reading the partner config or opening the dialer throws, the call falls back
                // to the GPS hotline once, provided it is non-empty.
                if (!string.IsNullOrEmpty(MobileSettingHelper.HotlineGps))
                    PhoneDialer.Open(MobileSettingHelper.HotlineGps);
            }
        }

        #endregion
    }
}
