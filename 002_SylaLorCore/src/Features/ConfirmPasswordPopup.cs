/*
 * Popup in content mode with a localized title binding and a ConfirmPasswordViewModel from the
 * service container as its data source. Only the portrait layout supplies action content; the
 * landscape layout adds none.
 */
using PelleNix.Core.Helpers;
using PelleNix.Core.Views;
using PelleNix.Localization;
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features
{
    public class ConfirmPasswordPopup : BasePopup
    {
        public ConfirmPasswordPopup()
        {
            PopupMode = PopupMode.Content;
            SetBinding(PopupTitleProperty, LocalizationResourceManager.Current.GetBindingValue("LOGINBIOMETRIC_POPUPCONFIRMPASS_TITLE"));
            BindingContext = ServiceHelpers.GetService<ConfirmPasswordViewModel>();
        }

        protected override void SetupLandscapeLayout() { }

        protected override void SetupPortraitLayout()
        {
            ActionsPlaceHolder = new ConfirmPasswordPortrait();
        }
    }
}
