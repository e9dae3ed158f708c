/*
 * Image monitoring page that opens as a modal with a navigation bar and a localized title. Its
 * toolbar holds an info icon whose tap runs HelpImageCommand, resolved by name from the binding
 * context. The two orientation overrides each build a new content view.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using SylaLor.Core.Widgets;

namespace SylaLor.Core.Features;

public class ImageMonitoringPage : ViewBase<ImageMonitoringViewModel>
{
    public ImageMonitoringPage()
    {
        ContentDisplayMode = ContentDisplayMode.NavigationBar;
        PageMode = PageMode.Modal;
        // The title comes through a binding built from a localization key rather than from a fixed
        // string.
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("IMAGE_MANAGERMENT_TITLE"));

        //Page Tool Bar
        var helpImageButton = new TapGestureRecognizer();
        // A mismatched command name is not caught at compile time, because it is only looked up
        // through the binding.
        helpImageButton.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("HelpImageCommand"));

        var infoImageIcon = new ImageIcon
        {
            IconSize = Dimens.ImageIconMd,
            Source = "ic_infocircle",
            IconColor = AppColors.WhiteColor
        };
        infoImageIcon.GestureRecognizers.Add(helpImageButton);

        var toolBar = new HorizontalStackLayout
        {
            Spacing = Dimens.SpacingSm,
            Children = { infoImageIcon }
        };
        PageToolBar = toolBar;
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new ImageMonitoringPortrait();
    }
    /// <summary>
    /// Like the portrait override, this creates a fresh view each time it is called.
    /// </summary>
    protected override void SetupLandscapeLayout()
    {
        PageContent = new ImageMonitoringLandscape();
    }
}
