/*
 * Modal page that lists routes. Its title is bound to a localized resource, and both orientations
 * show the same portrait view.
 */
using PelleNix.Localization;
using SylaLor.Core.Widgets;

namespace SylaLor.Core.Features;

public class RouteListPage : ViewBase<RouteListViewModel>
{
    public RouteListPage()
    {
        PageMode = PageMode.Modal;
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("ROUTE_LISTING_TITLE"));
    }

    protected override void SetupLandscapeLayout()
    {
        PageContent = new RouteListPortrait();
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new RouteListPortrait();
    }
}
