/*
 * Defines the location search page: navigation-bar display, Navigate page mode, a localized title
 * binding, and FindLocationPortrait as its portrait content.
 */
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features;

public class FindLocationPage : ViewBase<FindLocationViewModel>
{
    public FindLocationPage()
    {
        ContentDisplayMode = ContentDisplayMode.NavigationBar;
        PageMode = PageMode.Navigate;
        SetBinding(PageTitleProperty, PelleNix.Localization.LocalizationResourceManager.Current.GetBindingValue("DIRECTION_LABEL_FIND_TITLE"));
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new FindLocationPortrait();
    }

}
