/*
 * Shows the vehicle fee screen as a modal page with a navigation bar and a localized
 * VEHICLEDEBTMONEY_LABEL_TITLE title. Its content is a VehicleFeePortrait view backed by
 * VehicleFeeViewModel, and landscape reuses that portrait view.
 */
using PelleNix.Localization;
using SylaLor.Entities.TranslateKeys;

namespace SylaLor.Core.Features;

public class VehicleFeePage : ViewBase<VehicleFeeViewModel>
{
    public VehicleFeePage()
    {
        PageMode = PageMode.Modal;
        ContentDisplayMode = ContentDisplayMode.NavigationBar;
        this.SetBinding(GpsBaseContentPage.PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("VEHICLEDEBTMONEY_LABEL_TITLE"));
    }

    protected override void SetupLandscapeLayout()
    {
        this.PageContent = new VehicleFeePortrait();
    }

    protected override void SetupPortraitLayout()
    {
        this.PageContent = new VehicleFeePortrait();
    }
}
