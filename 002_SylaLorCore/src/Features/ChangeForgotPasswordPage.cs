/*
 * Page for changing a forgotten password, generic over the model type. It sets navigation-bar
 * display, navigate mode and a localized title binding, and picks a landscape or portrait content
 * view per orientation.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Localization;

namespace SylaLor.Core.Features
{
	public class ChangeForgotPasswordPage<TModel> : ViewBase<ChangeForgotPasswordViewModel<TModel>> where TModel : ChangeForgotPasswordModelBase
	{
		public ChangeForgotPasswordPage(NavigationParameters parameters) : base(parameters)
		{
			ContentDisplayMode = ContentDisplayMode.NavigationBar;
			PageMode = PageMode.Navigate;
			// The title is bound, not set once, so it follows the current localization resource.
			SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("FORGOTPASSWORD_LABEL_TITLE"));
		}

		protected override void SetupLandscapeLayout()
		{
			PageContent = new ChangeForgotPasswordLandscape();
		}

		protected override void SetupPortraitLayout()
		{
			PageContent = new ChangeForgotPasswordPortrait();
		}
	}
}
