/*
 * Builds the alert page with a localized title, a toolbar icon whose tap runs a bound read-all
 * command, and separate content views for landscape and portrait layouts.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using Microsoft.Extensions.DependencyInjection;

namespace SylaLor.Core.Features;
public class AlertOnlinePage : ViewBase<AlertOnlineViewModel>
{
    public AlertOnlinePage()
    {
        this.SetBinding(GpsBaseContentPage.PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("ALERT_LABEL_TITLE"));
        var tapGesture = new TapGestureRecognizer();
        // The command is looked up by name on the binding context at runtime, so renaming it
        // breaks the tap without any compile error.
        tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ReadAllCommand"));
        ImageIcon imageIcon = new ImageIcon { Source = "ic_readallalert", IconSize = Dimens.ImageIconLg, IconColor = AppColors.WhiteColor};
        imageIcon.GestureRecognizers.Add(tapGesture);
        var HorizontalStackLayoutControl = new HorizontalStackLayout { Spacing = Dimens.SpacingSm };
        HorizontalStackLayoutControl.Children.Add(imageIcon);
        PageToolBar = HorizontalStackLayoutControl;
    }

    protected override void SetupLandscapeLayout()
    {
        // Each call assigns a fresh content view.
        PageContent = new AlertOnlineLandscape();
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new AlertOnlinePortrait();
    }
}
