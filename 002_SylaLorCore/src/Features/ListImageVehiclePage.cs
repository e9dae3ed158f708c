/*
 * Builds a camera page whose toolbar holds a tappable help icon and whose content is swapped
 * between landscape and portrait views.
 */
using PelleNix.Core;
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;

namespace SylaLor.Core.Features;

public class ListImageVehiclePage : ViewBase<ListImageVehicleViewModel>
{

    public ListImageVehiclePage()
    {
        // Title 
        PageTitle = "Camera";

        // Other Buttons
        var helpButtonLayout = new HorizontalStackLayout() { Spacing = Dimens.SpacingSm };

        var helpTapGestureRecognizer = new TapGestureRecognizer();
        // nameof gives only the path "HelpImageCommand", which is resolved at runtime against the
        // recognizer's inherited binding context.
        helpTapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(ViewModel.HelpImageCommand)));
        var helpButton = new ImageIcon() { IconSize = Dimens.ImageIconMd, Source = "ic_infocircle", IconColor = AppColors.WhiteColor };
        helpButton.GestureRecognizers.Add(helpTapGestureRecognizer);
        helpButtonLayout.Children.Add(helpButton);

        PageToolBar = helpButtonLayout;
    }

    protected override void SetupLandscapeLayout()
    {
        // Each call creates a new view instance and replaces the current content.
        PageContent = new ListImageVehicleLandscape();
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new ListImageVehiclePortrait();
    }
}
