using PelleNix.Core.Helpers;
using PelleNix.Core.Interfaces;
using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The main shell after sign-in: the Home, vehicle list, live map, route and account tabs,
    /// driven by MainPageViewModel (live hub, start-up checks, pushed notices).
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

        private readonly MainPageViewModel viewModel;
        private bool isInitialized;

        public MainPage()
        {
            BindingContext = viewModel = ServiceHelpers.GetService<MainPageViewModel>();
            viewModel._pageService = this;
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

        /// <summary>
        /// The start-up work (vehicles, hubs, menu, notices) runs once the shell is on screen, so
        /// the pages and popups it opens show over it.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            viewModel._navigationService.Navigation = Navigation;
            if (isInitialized) return;
            isInitialized = true;
            viewModel.Initialize(new NavigationParameters());
            OnCurrentPageChanged();
        }

        /// <summary>
        /// The tab on screen is the active one.
        /// </summary>
        protected override void OnCurrentPageChanged()
        {
            base.OnCurrentPageChanged();
            foreach (var page in Children)
            {
                if (page.BindingContext is TabGpsViewModelBase tab) tab.IsActive = page == CurrentPage;
            }
        }
    }
}
