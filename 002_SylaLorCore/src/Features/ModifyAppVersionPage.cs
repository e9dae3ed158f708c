/*
 * Shows the app-version form and picks an edit or add title from the "IsUpdateAppVersion"
 * navigation parameter.
 */
using PelleNix.Localization;
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features;

public class ModifyAppVersionPage : ViewBase<ModifyAppVersionViewModel>
{
	public ModifyAppVersionPage()
	{
		ContentDisplayMode = ContentDisplayMode.NavigationBar;
		PageMode = PageMode.Navigate;
	}

	protected override void SetupPortraitLayout()
	{
		// If the key is missing or TryGetValue fails, neither the title nor the content is set, so
		// the page stays empty.
		if (ViewModelParameters.ContainsKey("IsUpdateAppVersion") && ViewModelParameters.TryGetValue("IsUpdateAppVersion", out bool isUpdateAppVersion))
		{
			if (isUpdateAppVersion)
			{
				SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("LOGIN_TITLE_APPVERSION_EDIT"));
			}
			else
			{
				SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("LOGIN_TITLE_APPVERSION_ADD"));
			}
			PageContent = new ModifyAppVersionPortrait();
		}
	}
}
