/*
 * Shows station details as a report page whose title is bound to a localized resource, and whose
 * portrait layout is filled with StationDetailsReportPortrait.
 */
using PelleNix.Localization;
using CommunityToolkit.Maui.Core;
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features;

public class StationDetailsReportPage : ViewBaseReport<StationDetailsReportViewModel>
{
    public StationDetailsReportPage()
    {
        // The title is set through a binding to the localization manager, not assigned as a fixed
        // string.
        SetBinding(ReportBaseContentPage.PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("STATIONDETAILS_LABEL_TITLE"));
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new StationDetailsReportPortrait();
    }
}
