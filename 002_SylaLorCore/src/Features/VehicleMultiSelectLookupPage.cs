/*
 * Modal page for picking several vehicles, with a localized title binding. It dismisses the
 * keyboard when hidden and displays the portrait view regardless of orientation.
 */
using PelleNix.Core.Helpers;

namespace SylaLor.Core.Features;

public class VehicleMultiSelectLookupPage : ViewBase<VehicleMultiSelectLookupViewModel>
{
    public VehicleMultiSelectLookupPage()
    {
        PageMode = PageMode.Modal;
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("WIDGETS_LABEL_SELECTVEHICLE"));
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        // Hides a keyboard left open by search input; skipped when the service is missing.
        ServiceHelpers.GetService<IKeyboardHelper>()?.HideKeyboard();
    }

    protected override void SetupLandscapeLayout()
    {
        // Both layout hooks assign identical content.
        PageContent = new VehicleMultiSelectLookupPortrait();
    }

    protected override void SetupPortraitLayout()
    {
        PageContent = new VehicleMultiSelectLookupPortrait();
    }
}
