namespace SylaLor.Core.Features;

/// <summary>
/// Modal form hiding the chosen vehicles; both orientations show the portrait content.
/// </summary>
public class VehicleHideAddPage : ViewBase<VehicleHideAddViewModel>
{
    public VehicleHideAddPage()
    {
        PageMode = PageMode.Modal;
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("HIDEVEHICLE_TITLE_LIST"));
    }

    protected override void SetupLandscapeLayout()
    {
        PageContent = new VehicleHideAddPortrait();
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new VehicleHideAddPortrait();
    }
}
