/*
 * Loads the app menu for the current user and listens to a hub service for pushed logout messages.
 * On initialization the menu is fetched in the background, then the hub is connected. The hub
 * connection is dropped on sleep and destroy, and is re-established on resume only while
 * IsConnected is true. Each logout push clears the stored credentials and biometric login and
 * shows a dialog. A one-second timer then counts AutoLogoutCountDown down and, once it drops below
 * zero, closes popups, navigates back and logs out.
 */
using PelleNix.Core;
using PelleNix.Core.ViewModels;
using SylaLor.Core.Helper;
using SylaLor.Core.Interfaces;
using SylaLor.Entities;
using SylaLor.Entities.Constant;
using SylaLor.Service.IService;
using Mopups.Services;
using System;
using System.Linq;
using Localization = PelleNix.Localization;

namespace SylaLor.Core.Features
{
    public class KpiDriverMainViewModel : GpsViewModelBase
    {
        #region services
        private readonly IHomeService _homeService;
        private readonly IGpsSettingsService _gpsSettingsService;
        private readonly ICenterHubService _centerHubService;
        #endregion

        #region properties

        /// <summary>
        /// Ticks left before forced logout. Starting at 3, ticks take it to 2, 1, 0 and -1, and the
        /// fifth tick logs out; setting it to -1 makes the next tick log out.
        /// </summary>
        private int AutoLogoutCountDown = HostConfigurationHelper.AutoLogoutCountDown;
        #endregion

        #region Constructor
        public KpiDriverMainViewModel(ViewModelBaseServices baseServices, IHomeService homeService,
            IGpsSettingsService gpsSettingsService, ICenterHubService centerHubService) : base(baseServices)
        {
            _homeService = homeService;
            _gpsSettingsService = gpsSettingsService;
            _centerHubService = centerHubService;
        }
        #endregion
        public override void Initialize(PelleNix.Core.Interfaces.NavigationParameters parameters)
        {
            base.Initialize(parameters);

            // Runs in the background, so the hub connection below does not wait for the menu.
            GetListMenu();

            TryExecute(() =>
            {
                ConnectToCenterHub();
            });
        }
        public override void OnSleep()
        {
            base.OnSleep();
            // Records when the app went to sleep in a shared static setting before the hub is
            // dropped.
            PelleNix.Entities.Constant.StaticSettings.TimeSleep = DateTime.Now;
            DisconnectCenterHub();
        }
        public override void OnDestroy()
        {
            base.OnDestroy();
            DisconnectCenterHub();
        }

        public override void OnResume()
        {
            base.OnResume();

            TryExecute(() =>
            {
                // Reconnects only when IsConnected is true; otherwise the hub stays disconnected
                // after OnSleep.
                if (IsConnected)
                {
                    ConnectToCenterHub();
                }
            });

        }


        #region ConnectToCenterHub
        /// <summary>
        /// Connect is awaited before subscribing and joining the group. Removing each handler
        /// before adding it keeps one subscription per event, even after repeated resumes.
        /// </summary>
        private async void ConnectToCenterHub()
        {
            await _centerHubService.Connect();
            _centerHubService.onReceivePushLogoutToUser -= CenterHubService_onReceivePushLogoutToUser;
            _centerHubService.onReceivePushLogoutToUser += CenterHubService_onReceivePushLogoutToUser;
            _centerHubService.onReceivePushLogoutToAllUserInCompany -= CenterHubService_onReceivePushLogoutToAllUserInCompany;
            _centerHubService.onReceivePushLogoutToAllUserInCompany += CenterHubService_onReceivePushLogoutToAllUserInCompany;
            // Joins the group keyed by company id and system name, which is where company-wide
            // pushes arrive.
            _centerHubService.JoinGroupCompany(UserInfo.CompanyId, SessionStorage.SystemName);
        }

        /// <summary>
        /// Leaves the group and unsubscribes first, so no handler fires while the connection is
        /// closing.
        /// </summary>
        private async void DisconnectCenterHub()
        {
            _centerHubService.LeaveGroupCompany(UserInfo.CompanyId, SessionStorage.SystemName);
            _centerHubService.onReceivePushLogoutToUser -= CenterHubService_onReceivePushLogoutToUser;
            _centerHubService.onReceivePushLogoutToAllUserInCompany -= CenterHubService_onReceivePushLogoutToAllUserInCompany;
            await _centerHubService.Disconnect();
        }

        /// <summary>
        /// Acts only when the payload equals the user's company id as text: company 15 matches
        /// "15", anything else is ignored. The payload itself is shown as the dialog message.
        /// Choosing relogin logs out at once; any other choice starts the countdown.
        /// </summary>
        private void CenterHubService_onReceivePushLogoutToAllUserInCompany(object sender, string e)
        {
            TryExecute(() =>
            {
                if (!string.IsNullOrEmpty(e))
                {
                    if (e == UserInfo.CompanyId.ToString())
                    {
                        _gpsSettingsService.Password = string.Empty;
                        _gpsSettingsService.UserName = string.Empty;
                        _gpsSettingsService.IsEnableLoginByBiometric = false;
                        _platformService.RunOnUIThread(async () =>
                        {
                            if (await _dialogpopup.ShowActionSheetDialog(Localization.LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"], e, null, Localization.LocalizationResourceManager.Current["MAINPAGE_MESSAGE_RELOGIN"]) == Localization.LocalizationResourceManager.Current["MAINPAGE_MESSAGE_RELOGIN"])
                            {
                                await _navigationService.GoBackAsync(true, true);
                                Logout();
                            }
                            else
                            {
                                StartAutoLogoutCountDown();
                            }
                        });
                    }
                }
            });
        }

        /// <summary>
        /// Any non-empty payload triggers logout for this user.
        /// </summary>
        private void CenterHubService_onReceivePushLogoutToUser(object sender, string e)
        {
            TryExecute(() =>
            {
                if (!string.IsNullOrEmpty(e))
                {
                    _gpsSettingsService.Password = string.Empty;
                    _gpsSettingsService.UserName = string.Empty;
                    _gpsSettingsService.IsEnableLoginByBiometric = false;
                    _platformService.RunOnUIThread(async () =>
                    {
                        // Started before the dialog, so logout still happens if the dialog is
                        // never answered.
                        StartAutoLogoutCountDown();

                        if (await _dialogpopup.ShowActionSheetDialog(Localization.LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"], Localization.LocalizationResourceManager.Current["FORGOTPASSWORD_CHANGEPASS_SUCCESS"], null, Localization.LocalizationResourceManager.Current["MAINPAGE_MESSAGE_RELOGIN"]) == Localization.LocalizationResourceManager.Current["MAINPAGE_MESSAGE_RELOGIN"])
                        {
                            // Pressing relogin makes the next timer tick log out immediately.
                            AutoLogoutCountDown = -1;
                        }

                    });
                }
            });

        }
        #endregion

        #region CountDown
        private void StartAutoLogoutCountDown()
        {
            // CheckTimeGoBack returns true to keep ticking and false once logout has started.
            _platformService.DispatcherTimmer(TimeSpan.FromSeconds(1), () => CheckTimeGoBack());
        }

        private bool CheckTimeGoBack()
        {
            if (AutoLogoutCountDown < 0)
            {
                TryExecute(async () =>
                {
                    // Pops all open popups, including a pending dialog, before navigating back.
                    await MopupService.Instance.PopAllAsync(true);
                    await _navigationService.GoBackAsync(true, true);
                    Logout();
                });
                return false;
            }
            AutoLogoutCountDown--;
            return true;
        }
        #endregion

        #region GetListMenu
        private void GetListMenu()
        {
            RunOnBackground(async () =>
            {
                // LanguageID 2 writes "en" into the current language code and requests "en"; every
                // other value requests "vi-VN".
                string lang = this.LanguageID != 2 ? "vi-VN" : _gpsSettingsService.CurrentLanguage.Code = "en";
                return await _homeService.GetListAppMenu(App.AppType, lang);
            }, (response) =>
            {
                if (response != null && response.data != null)
                {
                    // The inner join keeps only items whose PermissionViewID is among the user's
                    // permissions. Distinct stops a repeated permission from duplicating an item.
                    // The parent join is a left join, so it filters nothing. Items with parent id
                    // 0 are dropped.
                    var homeMenus = from m1 in response.data
                                    join config in UserInfo.Permissions.Distinct() on m1.PermissionViewID equals config
                                    join m2 in response.data on m1.MenuItemParentID equals m2.PK_MenuItemID
                                    into gj
                                    from sub in gj.DefaultIfEmpty()
                                    where m1.MenuItemParentID != 0
                                    select m1;

                    // Cấu hình yêu thích cho Menu
                    var menuFavoriteIds = MobileUserSettingHelper.MenuFavorite;

                    homeMenus.ForEach(x =>
                    {
                        // The favorites setting is a comma-separated id list. Matching compares
                        // whole strings, so "3,12" marks items 3 and 12 but not 13.
                        if (menuFavoriteIds.Split(",").Contains(x.PK_MenuItemID.ToString()))
                        {
                            x.IsFavorited = true;
                        }
                    });

                    // Nothing is stored when the response or its data is null, so the earlier list
                    // remains.
                    SessionStorage.ListAppMenu = homeMenus.ToList();
                }
            });
        }
        #endregion
    }
}
