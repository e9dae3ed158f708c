/*
 * Modal vehicle picker with a localized, bound title. Leaving the page hides the keyboard through
 * an optional service, and both orientation hooks build the same portrait content.
 */
using PelleNix.Core.Helpers;
using Microsoft.Maui.Layouts;

namespace SylaLor.Core.Features;

public class VehicleLookUpPage : ViewBase<VehicleLookUpViewModel>
{
    public VehicleLookUpPage()
    {
        PageMode = PageMode.Modal;
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("WIDGETS_LABEL_SELECTVEHICLE"));
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        // If no keyboard helper is registered, the null-conditional makes this a no-op.
        ServiceHelpers.GetService<IKeyboardHelper>()?.HideKeyboard();
    }

    protected override void SetupLandscapeLayout()
    {
        // Each call creates a fresh portrait view, including on orientation change.
        PageContent = new VehicleLookUpPortrait();
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new VehicleLookUpPortrait();
    }
}
