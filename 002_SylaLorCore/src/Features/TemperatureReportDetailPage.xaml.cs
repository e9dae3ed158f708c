/*
 * Detail page for a temperature report, with a localized title, navigation page mode and a
 * portrait-only layout.
 */
namespace SylaLor.Core.Features;

using PelleNix.Localization;

public class TemperatureReportDetailPage : ViewBase<TemperatureReportDetailViewModel>
{
    public TemperatureReportDetailPage()
    {
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("STOPPARKING_DETAIL_TITLE"));
        PageMode = PageMode.Navigate;
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new TemperatureReportDetailPortrait();
    }
}
