/*
 * Shows the two-factor step as a modal page with a navigation bar and a localized title, and puts
 * a separate landscape or portrait view in its content through the two layout overrides.
 */
using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The first step of a two-factor sign-in: where the verification code is sent.
    /// </summary>
    public class VerifyUserTwoFactorPage : ViewBase<VerifyUserTwoFactorViewModel>
    {
        public VerifyUserTwoFactorPage()
        {
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            PageMode = PageMode.Modal;
            // Bound rather than assigned, so the title comes from the resource key's localized
            // value.
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("VERIFYACC2FACTOR_LABEL_TITLE"));
        }

        protected override void SetupLandscapeLayout()
        {
            PageContent = new VerifyUserTwoFactorLandscape();
        }

        protected override void SetupPortraitLayout()
        {
            // Each call builds a new view instance.
            PageContent = new VerifyUserTwoFactorPortrait();
        }
    }
}
