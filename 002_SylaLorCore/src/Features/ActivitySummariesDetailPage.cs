/*
 * Detail page over its view model: the constructor binds a localized page title and sets navigate
 * mode, and the portrait setup shows the portrait view.
 */
using PelleNix.Localization;
using Microsoft.Maui.Controls;
using SylaLor.Core.Features;
namespace SylaLor.Core.Features;

public class ActivitySummariesDetailPage : ViewBase<ActivitySummariesDetailViewModel>
{
    public ActivitySummariesDetailPage()
    {
        SetBinding(GpsBaseContentPage.PageTitleProperty, (BindingBase)LocalizationResourceManager.Current.GetBindingValue("STOPPARKING_DETAIL_TITLE"));
        PageMode = PageMode.Navigate;
    }

    protected override void SetupPortraitLayout()
    {
        // A new portrait view is created on each call to this setup.
        PageContent = new ActivitySummariesDetailPortrait();
    }
}
