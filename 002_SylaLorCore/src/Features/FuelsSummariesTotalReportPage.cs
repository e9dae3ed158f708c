/*
 * Report page over FuelSummariesTotalViewModel, built on ViewBaseReport; it binds a localized
 * title and fills PageContent with the portrait view.
 */
using PelleNix.Localization;

namespace SylaLor.Core.Features;

public class FuelsSummariesTotalReportPage : ViewBaseReport<FuelSummariesTotalViewModel>
{
    public FuelsSummariesTotalReportPage()
    {
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("FUELSUMMARIESTOTAL_TITLE"));
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new FuelSummariesTotalPortrait();
    }
}
