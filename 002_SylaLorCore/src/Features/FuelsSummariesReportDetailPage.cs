/*
 * Builds the fuel summaries detail screen: its constructor titles it from a localized resource and
 * sets navigate mode, and its portrait layout shows the detail portrait view.
 */
using Microsoft.Maui.Controls;
using PelleNix.Localization;

namespace SylaLor.Core.Features;

public class FuelsSummariesReportDetailPage : ViewBase<FuelsSummariesDetailViewModel>
{
    public FuelsSummariesReportDetailPage()
    {
        // Bind the PageTitle property to the localized resource value
        SetBinding(GpsBaseContentPage.PageTitleProperty,
            (BindingBase)LocalizationResourceManager.Current.GetBindingValue("STOPPARKING_DETAIL_TITLE"));

        PageMode = PageMode.Navigate;
    }

    /// <summary>
    /// Overrides the base view's portrait hook by handing it a new portrait view as page content.
    /// </summary>
    protected override void SetupPortraitLayout()
    {
        PageContent = new FuelsSummariesDetailPortrait();
    }
}
