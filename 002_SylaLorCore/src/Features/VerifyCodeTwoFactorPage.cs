/*
 * Hosts the two-factor code view model. It shows the title from its localization key in the
 * navigation bar and uses the portrait or landscape content view for each orientation.
 */
using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The second step of a two-factor sign-in: the code the user received.
    /// </summary>
    public class VerifyCodeTwoFactorPage : ViewBase<VerifyCodeTwoFactorViewModel>
    {
        public VerifyCodeTwoFactorPage()
        {
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            PageMode = PageMode.Navigate;
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("VERIFYACC2FACTOR_LABEL_TITLE"));
        }

        protected override void SetupLandscapeLayout()
        {
            PageContent = new VerifyCodeTwoFactorLandscape();
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new VerifyCodeTwoFactorPortrait();
        }
    }
}
