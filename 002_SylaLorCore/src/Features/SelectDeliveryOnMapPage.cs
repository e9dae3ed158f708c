using PelleNix.Localization;

namespace SylaLor.Core.Features;

/// <summary>
/// Picks the delivery point as the map's centre; opened modally from the delivery form.
/// </summary>
public class SelectDeliveryOnMapPage : ViewBase<SelectDeliveryOnMapViewModel>
{
    public SelectDeliveryOnMapPage()
    {
        ContentDisplayMode = ContentDisplayMode.NavigationBar;
        PageMode = PageMode.Modal;
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("DIRECTION_LABEL_SELECTMAP_TITLE"));
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new SelectDeliveryOnMapPortrait();
    }
}
