using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The account tab: who is signed in, their profile and password, the app's settings and
    /// signing out.
    /// </summary>
    public class AccountPage : ViewBase<AccountViewModel>
    {
        public AccountPage()
        {
            PageMode = PageMode.Tab;
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("MAINPAGE_TITLE_ACCOUNT"));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new AccountPortrait();
        }
    }
}
