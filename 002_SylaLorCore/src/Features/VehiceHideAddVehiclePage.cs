namespace SylaLor.Core.Features;

/// <summary>
/// Modal picker of the vehicles to hide; both orientations show the portrait content.
/// </summary>
public class VehiceHideAddVehiclePage : ViewBase<VehiceHideAddVehicleViewModel>
{
    public VehiceHideAddVehiclePage()
    {
        PageMode = PageMode.Modal;
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("HIDEVEHICLE_TITLE_SELECT_VEHICLE"));
    }

    protected override void SetupLandscapeLayout()
    {
        PageContent = new VehiceHideAddVehiclePortrait();
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new VehiceHideAddVehiclePortrait();
    }
}
