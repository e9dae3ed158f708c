/*
 * Defines the detail page for directions along a route: it binds a localized title, uses
 * navigation-bar display with Navigate page mode, and shows DirectionDetailForRoutePortrait in
 * portrait layout.
 */
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features;

public class DirectionDetailForRoutePage : ViewBase<DirectionDetailForRouteViewModel>
{
    public DirectionDetailForRoutePage()
    {
        ContentDisplayMode = ContentDisplayMode.NavigationBar;
        PageMode = PageMode.Navigate;
        SetBinding(PageTitleProperty, PelleNix.Localization.LocalizationResourceManager.Current.GetBindingValue("DIRECTION_LABEL_DETAIL_TITLE"));
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new DirectionDetailForRoutePortrait();
    }

}
