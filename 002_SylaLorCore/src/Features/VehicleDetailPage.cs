namespace SylaLor.Core.Features;

/// <summary>
/// Modal detail of one vehicle: status, device and camera package tabs. Both orientations show
/// the portrait content.
/// </summary>
public class VehicleDetailPage : ViewBase<VehicleDetailViewModel>
{
    public VehicleDetailPage()
    {
        PageMode = PageMode.Modal;
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("ONLINE_LABEL_DETAIL_VEHICLE"));
    }

    protected override void SetupLandscapeLayout()
    {
        PageContent = new VehicleDetailPortrait();
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new VehicleDetailPortrait();
    }
}
