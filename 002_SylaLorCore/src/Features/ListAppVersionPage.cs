/*
 * Builds a modal app-version list page whose title comes from a localized string. Its toolbar
 * holds a plus icon that runs the view model's add command when tapped. The portrait layout
 * supplies the list view.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features;

public class ListAppVersionPage : ViewBase<ListAppVersionViewModel>
{
	public ListAppVersionPage()
	{
		ContentDisplayMode = ContentDisplayMode.NavigationBar;
		PageMode = PageMode.Modal;

		SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("LOGIN_TITLE_APPVERSION_LIST"));

		TapGestureRecognizer addAppVersionGesture = new TapGestureRecognizer();
		// The command is bound by name and resolved against the gesture's binding context, so
		// renaming that command leaves taps doing nothing.
		addAppVersionGesture.SetBinding(TapGestureRecognizer.CommandProperty, "AddAppVersionCommand");

		var addAppVersionButton = new ImageIcon
		{
			IconSize = Dimens.ImageIconMd,
			Source = "ic_plus",
		};
		addAppVersionButton.GestureRecognizers.Add(addAppVersionGesture);

		var pageToolBar = new HorizontalStackLayout
		{
			Spacing = Dimens.SpacingSm,
			Children = { addAppVersionButton },
		};

		PageToolBar = pageToolBar;
	}

	protected override void SetupPortraitLayout()
	{
		// Content is created here, not in the constructor.
		PageContent = new ListAppVersionPortrait();
	}
}
