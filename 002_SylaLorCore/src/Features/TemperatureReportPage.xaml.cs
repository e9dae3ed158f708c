/*
 * Temperature report list page that binds a localized title and shows the temperature report
 * portrait view.
 */
namespace SylaLor.Core.Features;

using PelleNix.Localization;

public class TemperatureReportPage : ViewBaseReport<TemperatureReportViewModel>
{
    public TemperatureReportPage()
    {
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("TEMPERATUREREPORT_TITLE"));
    }
    protected override void SetupPortraitLayout()
    {
        PageContent = new TemperatureReportPortrait();
    }
}
