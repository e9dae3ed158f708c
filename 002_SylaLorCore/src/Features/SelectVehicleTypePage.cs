using PelleNix.Localization;

namespace SylaLor.Core.Features;

/// <summary>
/// Picks the vehicle type directions are worked out for; opened modally from a directions detail
/// page, to which the type goes back as "VehicleType".
/// </summary>
public class SelectVehicleTypePage : ViewBase<SelectVehicleTypeViewModel>
{
    public SelectVehicleTypePage()
    {
        ContentDisplayMode = ContentDisplayMode.NavigationBar;
        PageMode = PageMode.Modal;
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("DIRECTION_LABEL_SELECTVEHICLETYPE_TITLE"));
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new SelectVehicleTypePortrait();
    }
}
