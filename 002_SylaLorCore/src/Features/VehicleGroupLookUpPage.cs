/*
 * Modal page for selecting a vehicle list, titled through a localization binding. It closes the
 * soft keyboard on disappearing and uses its portrait view for landscape as well.
 */
using PelleNix.Core.Helpers;
using static Microsoft.Maui.Controls.VisualStateManager;

namespace SylaLor.Core.Features;

public class VehicleGroupLookUpPage : ViewBase<VehicleGroupLookUpViewModel>
{
    public VehicleGroupLookUpPage()
    {
        PageMode = PageMode.Modal;
        // The title is bound, not assigned, so it can follow changes in the localization manager.
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("LISTVEHICLE_TITLE_SELECTLIST"));
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        ServiceHelpers.GetService<IKeyboardHelper>()?.HideKeyboard();
    }

    protected override void SetupLandscapeLayout()
    {
        // Landscape reuses the portrait view, so there is only one layout to maintain.
        PageContent = new VehicleGroupLookUpPortrait();
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new VehicleGroupLookUpPortrait();
    }
}
