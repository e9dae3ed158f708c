/*
 * Defines the stop-parking page on the report base class; it binds a localized title and shows the
 * portrait content, setting no page mode.
 */
using PelleNix.Localization;
using SylaLor.Core.Features;
using SylaLor.Entities;

namespace SylaLor.Core.Features;

public class StopParkingPage : ViewBaseReport<StopParkingViewModel>
{
    public StopParkingPage()
    {
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("STOPPARKING_LABEL_TITLE"));
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new StopParkingPortrait();
    }
}
