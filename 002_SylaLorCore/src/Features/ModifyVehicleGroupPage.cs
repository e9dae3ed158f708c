namespace SylaLor.Core.Features;

/// <summary>
/// Modal form of a vehicle group; both orientations show the portrait content.
/// </summary>
public class ModifyVehicleGroupPage : ViewBase<ModifyVehicleGroupViewModel>
{
    public ModifyVehicleGroupPage()
    {
        PageMode = PageMode.Modal;
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("ASSIGNVEHICLEGROUP_LABEL_VEHICLEGROUP"));
    }

    protected override void SetupLandscapeLayout()
    {
        PageContent = new ModifyVehicleGroupPortrait();
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new ModifyVehicleGroupPortrait();
    }
}
