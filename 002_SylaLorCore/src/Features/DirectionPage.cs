/*
 * Defines the main directions page, which sets Modal rather than Navigate page mode, binds a
 * localized title and shows DirectionPortrait in portrait layout.
 */
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features;

public class DirectionPage : ViewBase<DirectionViewModel>
{
    public DirectionPage()
    {
        ContentDisplayMode = ContentDisplayMode.NavigationBar;
        PageMode = PageMode.Modal;
        SetBinding(PageTitleProperty, PelleNix.Localization.LocalizationResourceManager.Current.GetBindingValue("DIRECTION_LABEL_TITLE"));
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new DirectionPortrait();
    }


}
