using PelleNix.Core.Helpers;
using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The main shell after sign-in: the Home, vehicle list, live map, route and account tabs.
    /// </summary>
    public class MainPage : TabbedPage
    {
        /// <summary>
        /// The tabs in order: page name, icon and title key. A tab whose page is not part of the
        /// app is left out.
        /// </summary>
        private static readonly (string Page, string Icon, string Title)[] Tabs =
        [
            ("HomePage", "ic_hometab", "MAINPAGE_TITLE_HOME"),
            ("ListVehiclePage", "ic_listvehicletab", "MAINPAGE_TITLE_LISTVEHICLE"),
            ("OnlinePage", "ic_onlinetab", "MAINPAGE_TITLE_ONLINE"),
            ("RoutePage", "ic_routetab", "MAINPAGE_TITLE_ROUTE"),
            ("AccountPage", "ic_accounttab", "MAINPAGE_TITLE_ACCOUNT"),
        ];

        public MainPage()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            SelectedTabColor = PelleNix.Core.Styles.AppColors.PrimaryColor;
            UnselectedTabColor = PelleNix.Core.Styles.AppColors.TextSecondaryColor;
            BarBackgroundColor = PelleNix.Core.Styles.AppColors.WhiteColor;
            Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific.TabbedPage.SetToolbarPlacement(On<Microsoft.Maui.Controls.PlatformConfiguration.Android>(), Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific.ToolbarPlacement.Bottom);

            foreach (var (name, icon, title) in Tabs)
            {
                if (!NavigationService.DictPage.TryGetValue(name, out var type)) continue;
                var page = (Page)ServiceHelpers.Services.GetRequiredService(type);
                page.IconImageSource = icon;
                page.SetBinding(TitleProperty, LocalizationResourceManager.Current.GetBindingValue(title));
                Children.Add(page);
            }
        }
    }
}
