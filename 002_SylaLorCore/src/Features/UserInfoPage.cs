/*
 * Opens the user profile as a modal page with a navigation bar, binds its title to the localized
 * USERINFO_TITLE text and fills it with UserInfoPortrait in portrait.
 */
using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The signed-in user's own profile (from the account tab).
    /// </summary>
    public class UserInfoPage : ViewBase<UserInfoViewModel>
    {
        public UserInfoPage()
        {
            PageMode = PageMode.Modal;
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("USERINFO_TITLE"));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new UserInfoPortrait();
        }
    }
}
