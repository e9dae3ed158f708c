/*
 * Builds the driver KPI shell as a tabbed page with five tabs. Each tab is resolved from the
 * service container, given an icon and a localized title, and recorded by type name with its tab
 * index. Once the tabs exist, it selects the general tab and sets the main view model as the
 * binding context. It then hands the view model this page's navigation and the page itself, and
 * initializes it with empty parameters. Last, it keeps the device screen on through the platform
 * service's UI-thread dispatch.
 */
using PelleNix.Core.Helpers;
using PelleNix.Core.Interfaces;
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using SylaLor.Core.Widgets;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Platform;
using Syncfusion.Maui.ListView;

namespace SylaLor.Core.Features
{
	public class KpiDriverMainPage : TabbedPage
	{
        private readonly IPlatformService _platformService;

		public KpiDriverMainPage() : base()
		{
            NavigationPage.SetHasNavigationBar(this, true);
            SelectedTabColor = PelleNix.Core.Styles.AppColors.PrimaryColor;
            UnselectedTabColor = PelleNix.Core.Styles.AppColors.TextSecondaryColor;

            BarBackgroundColor = PelleNix.Core.Styles.AppColors.WhiteColor;

            // Android puts the tab bar at the bottom and turns off swipe paging and smooth
            // scrolling, while other platforms get safe-area insets instead.
            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific.TabbedPage.SetToolbarPlacement(On<Microsoft.Maui.Controls.PlatformConfiguration.Android>(), Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific.ToolbarPlacement.Bottom);
                Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific.TabbedPage.SetIsSwipePagingEnabled(On<Microsoft.Maui.Controls.PlatformConfiguration.Android>(), false);
                Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific.TabbedPage.SetIsSmoothScrollEnabled(On<Microsoft.Maui.Controls.PlatformConfiguration.Android>(), false);
            }
            else
            {
                Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.SetUseSafeArea(On<Microsoft.Maui.Controls.PlatformConfiguration.iOS>(), true);
            }


            // Resolved early because the constructor's last step uses it to reach the UI thread.
            _platformService = ServiceHelpers.GetService<IPlatformService>();

            //homePage
            var homePage = ServiceHelpers.GetService<HomePage>();
            homePage.IconImageSource = "ic_hometab";
            homePage.SetBinding(TitleProperty, LocalizationResourceManager.Current.GetBindingValue("MAINPAGE_TITLE_HOME"));
            Children.Add(homePage);
            // Each name maps to the tab's position, so with this add order the values run from 0
            // for the home page to 4 for the account page.
            _tabMenuList.Add(nameof(HomePage), Children.IndexOf(homePage));

            //kpiDriverDayPage
            var kpiDriverDayPage = ServiceHelpers.GetService<KpiDriverDayPage>();
            kpiDriverDayPage.IconImageSource = "ic_day";
            kpiDriverDayPage.SetBinding(TitleProperty, LocalizationResourceManager.Current.GetBindingValue("COMMON_LABEL_DAY_UPPERCASE"));
            Children.Add(kpiDriverDayPage);
            _tabMenuList.Add(nameof(KpiDriverDayPage), Children.IndexOf(kpiDriverDayPage));

            //kpiDriverGeneralPage
            var kpiDriverGeneralPage = ServiceHelpers.GetService<KpiDriverGeneralPage>();
            kpiDriverGeneralPage.IconImageSource = "ic_general";
            kpiDriverGeneralPage.SetBinding(TitleProperty, LocalizationResourceManager.Current.GetBindingValue("KPI_REPORT_GENERAL_PAGE_TITLE"));
            Children.Add(kpiDriverGeneralPage);
            _tabMenuList.Add(nameof(KpiDriverGeneralPage), Children.IndexOf(kpiDriverGeneralPage));



            //kpiDriverMonthPage
            var kpiDriverMonthPage = ServiceHelpers.GetService<KpiDriverMonthPage>();
            kpiDriverMonthPage.IconImageSource = "ic_month";
            kpiDriverMonthPage.SetBinding(TitleProperty, LocalizationResourceManager.Current.GetBindingValue("COMMON_LABEL_MONTH_UPPERCASE"));
            Children.Add(kpiDriverMonthPage);
            _tabMenuList.Add(nameof(KpiDriverMonthPage), Children.IndexOf(kpiDriverMonthPage));




            //accountPage
            var accountPage = ServiceHelpers.GetService<AccountPage>();
            accountPage.IconImageSource = "ic_accounttab";
            accountPage.SetBinding(TitleProperty, LocalizationResourceManager.Current.GetBindingValue("MAINPAGE_TITLE_ACCOUNT"));
            Children.Add(accountPage);
            _tabMenuList.Add(nameof(AccountPage), Children.IndexOf(accountPage));




            // The general tab, added third, is the one shown first, not the home tab.
            CurrentPage = kpiDriverGeneralPage;

            var vm = ServiceHelpers.GetService<KpiDriverMainViewModel>();
            BindingContext = vm;

            // The view model gets this page's Navigation and a reference to the page before
            // Initialize runs; Navigation is only assigned when it has a navigation service.
            var navService = vm._navigationService;
            if (navService != null)
                {
                    navService.Navigation = Navigation;
                }
                vm._pageService = this;

            var navParams = new PelleNix.Core.Interfaces.NavigationParameters();
            // Initialize receives a newly created parameter set with nothing added to it.
            vm.Initialize(navParams);

            // KeepScreenOn is a display setting, so it is changed through the platform service's
            // UI-thread dispatch.
            _platformService.RunOnUIThread(() =>
            {
                DeviceDisplay.Current.KeepScreenOn = true;
            });

        }


		protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        #region localValeus
        /// <summary>
        /// Looks up tabs by page type name and is filled in the constructor; keys stay unique
        /// because Dictionary.Add throws on a repeat.
        /// </summary>
        private Dictionary<string, int> _tabMenuList = new Dictionary<string, int>();
        
        #endregion

    }
}
