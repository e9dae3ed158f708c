/*
 * Defines the detail page for directions to a point: it binds a localized title, uses
 * navigation-bar display with Navigate page mode, and shows DirectionDetailForPointPortrait in
 * portrait layout.
 */
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features;

public class DirectionDetailForPointPage : ViewBase<DirectionDetailForPointViewModel>
{
    public DirectionDetailForPointPage()
    {
        ContentDisplayMode = ContentDisplayMode.NavigationBar;
        PageMode = PageMode.Navigate;
        SetBinding(PageTitleProperty, PelleNix.Localization.LocalizationResourceManager.Current.GetBindingValue("DIRECTION_LABEL_DETAIL_TITLE"));
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new DirectionDetailForPointPortrait();
    }

}
