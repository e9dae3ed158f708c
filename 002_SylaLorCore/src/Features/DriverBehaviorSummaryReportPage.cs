using PelleNix.Localization;

namespace SylaLor.Core.Features;

/// <summary>
/// The driver behaviour report: what the vehicle's AI camera caught in the range, by behaviour.
/// </summary>
public class DriverBehaviorSummaryReportPage : ViewBaseReport<DriverBehaviorSummaryReportViewModel>
{
    public DriverBehaviorSummaryReportPage()
    {
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("DRIVER_BEHAVIOR_TITLE"));
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new DriverBehaviorSummaryReportPortrait();
    }
}
