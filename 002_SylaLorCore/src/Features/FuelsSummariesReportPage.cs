/*
 * Builds the fuel summaries report screen on the report base view, titling it from a localized
 * resource and filling its portrait layout with the portrait summaries view; unlike the detail
 * page, it sets no page mode.
 */
using Microsoft.Maui.Controls;
using PelleNix.Localization;

namespace SylaLor.Core.Features;

public class FuelsSummariesReportPage : ViewBaseReport<FuelsSummariesViewModel>
{
    public FuelsSummariesReportPage()
    {
        // Bind the PageTitle property to the localized resource value
        SetBinding(ReportBaseContentPage.PageTitleProperty,
            (BindingBase)LocalizationResourceManager.Current.GetBindingValue("FUELSUMMARIES_TITLE"));
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new FuelsSummariesPortrait();
    }
}
