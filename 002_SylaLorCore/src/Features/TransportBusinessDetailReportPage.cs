using PelleNix.Localization;

namespace SylaLor.Core.Features;

/// <summary>
/// The detail of a report row handed over under "ReportDetail", shown as the speeding detail.
/// </summary>
public class TransportBusinessDetailReportPage : ViewBase<TransportBusinessDetailReportViewMode>
{
    public TransportBusinessDetailReportPage()
    {
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("STOPPARKING_DETAIL_TITLE"));
        ContentDisplayMode = ContentDisplayMode.NavigationBar;
        PageMode = PageMode.Navigate;
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new SpeedOversDetailReportPortrait();
    }
}
