/*
 * Page for the user step of forgot-password, with a navigation bar and a localized title; each
 * orientation callback swaps in a new landscape or portrait content view.
 */
using PelleNix.Localization;
using Microsoft.Extensions.DependencyInjection;

namespace SylaLor.Core.Features;
public partial class VerifyUserForgotPasswordPage : ViewBase<VerifyUserForgotPasswordViewModel>
{
	public VerifyUserForgotPasswordPage()
	{
        ContentDisplayMode = ContentDisplayMode.NavigationBar;
        // Modal here, while the code verification page uses navigate mode.
        PageMode = PageMode.Modal;
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("FORGOTPASSWORD_LABEL_TITLE"));
    }
     
    protected override void SetupLandscapeLayout()
    {
        PageContent = new VerifyUserForgotPasswordLandscape();
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new VerifyUserForgotPasswordPortrait();
    }
}
