using PelleNix.Localization;

namespace SylaLor.Core.Features;

/// <summary>
/// Picks a vehicle's position as a point of the directions; pushed from the location page like
/// the other pickers.
/// </summary>
public class SelectVehicleLocationPage : ViewBase<SelectVehicleLocationViewModel>
{
    public SelectVehicleLocationPage()
    {
        ContentDisplayMode = ContentDisplayMode.NavigationBar;
        PageMode = PageMode.Navigate;
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("DIRECTION_LABEL_SELECTVEHICLE_TITLE"));
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new SelectVehicleLocationPortrait();
    }
}
