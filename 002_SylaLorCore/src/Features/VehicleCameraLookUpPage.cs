/*
 * Modal page for choosing a vehicle, whose title follows the current localization. It hides the
 * soft keyboard when it leaves the screen and shows the same portrait content in both
 * orientations.
 */
using PelleNix.Core.Helpers;

namespace SylaLor.Core.Features;

public class VehicleCameraLookUpPage : ViewBase<VehicleCameraLookUpViewModel>
{
    public VehicleCameraLookUpPage()
    {
        PageMode = PageMode.Modal;
        // A binding rather than a fixed string, so the title can update when the language changes.
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("WIDGETS_LABEL_SELECTVEHICLE"));
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        // The null-conditional call skips this when no keyboard helper is registered.
        ServiceHelpers.GetService<IKeyboardHelper>()?.HideKeyboard();
    }

    protected override void SetupLandscapeLayout()
    {
        PageContent = new VehicleCameraLookUpPortrait();
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new VehicleCameraLookUpPortrait();
    }
}
