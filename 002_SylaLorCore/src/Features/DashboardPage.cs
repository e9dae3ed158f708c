/*
 * Dashboard page shown as a navigation page with a localized title; its portrait layout hosts the
 * dashboard view, bound to DashboardViewModel.
 */
using PelleNix.Localization;

namespace SylaLor.Core.Features;

public class DashboardPage : ViewBase<DashboardViewModel>
{
    public DashboardPage()
    {
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("DASHBOARD_TITLE"));
        ContentDisplayMode = ContentDisplayMode.NavigationBar;
        PageMode = PageMode.Navigate;
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new DashboardPortrait();
    }
}
