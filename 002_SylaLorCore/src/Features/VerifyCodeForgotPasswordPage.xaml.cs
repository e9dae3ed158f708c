/*
 * Page for the code step of forgot-password, shown with a navigation bar, opened in navigate mode
 * and titled through a localized resource binding; the content view depends on screen orientation.
 */
using PelleNix.Localization;
using Microsoft.Extensions.DependencyInjection;

namespace SylaLor.Core.Features;
public partial class VerifyCodeForgotPasswordPage : ViewBase<VerifyCodeForgotPasswordViewModel>
{
	public VerifyCodeForgotPasswordPage()
	{
        ContentDisplayMode = ContentDisplayMode.NavigationBar;
        PageMode = PageMode.Navigate;
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("FORGOTPASSWORD_LABEL_TITLE"));
    }

    /// <summary>
    /// Each orientation callback builds a new content view instead of reusing an earlier one.
    /// </summary>
    protected override void SetupLandscapeLayout()
    {
        PageContent = new VerifyCodeForgotPasswordLandscape();
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new VerifyCodeForgotPasswordPortrait();
    }
}
