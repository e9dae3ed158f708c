using PelleNix.Localization;

namespace SylaLor.Core.Features;

/// <summary>
/// The transport business report: the vehicle's trips between the chosen stations.
/// </summary>
public class TransportBusinessReportPage : ViewBaseReport<TransportBusinessReportViewModel>
{
    public TransportBusinessReportPage()
    {
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("TRANSPORTBUSSINESS_TITLE"));
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new TransportBusinessReportPortrait();
    }
}
