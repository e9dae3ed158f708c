/*
 * Report page over its view model: the constructor binds a localized title and sets the date
 * picker type, and the portrait setup shows the portrait view.
 */
using PelleNix.Localization;
using PelleNix.Core.Widgets;
using Microsoft.Maui.Controls;
using SylaLor.Core.Features;
namespace SylaLor.Core.Features;

public class ActivitySummariesPage : ViewBaseReport<ActivitySummariesViewModel>
{
    public ActivitySummariesPage()
    {
        SetBinding(ReportBaseContentPage.PageTitleProperty, (BindingBase)LocalizationResourceManager.Current.GetBindingValue("ACTIVITYSUMMARIES_TITLE"));
        DatePickerType = DatePickerType.Both;
    }

    protected override void SetupPortraitLayout()
    {
        // Only the portrait layout is overridden in this class.
        PageContent = new ActivitySummariesPortrait();
    }
}
