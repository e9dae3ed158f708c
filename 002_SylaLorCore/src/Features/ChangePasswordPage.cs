/*
 * A modal page with a navigation bar that shows ChangePasswordPortrait, bound to
 * ChangePasswordViewModel.
 */
using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// Changes the signed-in user's password (from the account tab).
    /// </summary>
    public class ChangePasswordPage : ViewBase<ChangePasswordViewModel>
    {
        public ChangePasswordPage()
        {
            PageMode = PageMode.Modal;
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            // Bound so the title follows the current localization.
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("CHANGEPASSWORD_BUTTON_CHANGEPASS"));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new ChangePasswordPortrait();
        }
    }
}
