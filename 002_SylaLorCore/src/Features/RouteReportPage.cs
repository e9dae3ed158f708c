/*
 * Modal route report page that shares RouteViewModel with the route tab. Landscape shows
 * RouteLandscape, and portrait shows RoutePortrait with a true argument.
 */
using PelleNix.Localization;
using SylaLor.Core.Widgets;

namespace SylaLor.Core.Features;

public class RouteReportPage : ViewBase<RouteViewModel>
{
    public RouteReportPage()
    {
        PageMode = PageMode.Modal;
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("ROUTE_VIEW_ROUTE"));
    }

    protected override void SetupLandscapeLayout()
    {
        PageContent = new RouteLandscape();
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new RoutePortrait(true);
    }
}
