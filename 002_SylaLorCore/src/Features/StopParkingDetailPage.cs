/*
 * Defines the stop-parking detail page: the constructor binds the title to a localized resource
 * and sets navigate mode, and portrait setup shows the detail portrait content.
 */
using PelleNix.Localization;
using SylaLor.Entities;
using SylaLor.Core.Features;

namespace SylaLor.Core.Features;

public class StopParkingDetailPage : ViewBase<StopParkingDetailViewModel>
{
    public StopParkingDetailPage()
    {
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("STOPPARKING_DETAIL_TITLE"));
        PageMode = PageMode.Navigate;
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new StopParkingDetailPortrait();
    }
}
