/*
 * Presents a compact popup for handling a single passenger alert. The constructor resolves the
 * view model from the service container and keeps the alert, and OnAppearing later passes that
 * alert to the view model. The portrait layout fills the action area, and the landscape layout
 * adds nothing.
 */
using PelleNix.Core.Helpers;
using PelleNix.Core.Views;
using CommunityToolkit.Maui.Behaviors;
using PelleNix.Core.Widgets;
using PelleNix.Core.Converters;
using Microsoft.Maui.Controls.Shapes;
using SylaLor.Entities.ResponseEntity;
using PelleNix.Core.Styles;
using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    public class AlertPassengerHandlingPopup : BasePopup
    {
        private AlertPassengerHandlingViewModel vm;
        private AlertPassengerResponse _alert;
        public AlertPassengerHandlingPopup(AlertPassengerResponse alert)
        {
            PopupMode = PopupMode.Compact;
            SetBinding(PopupTitleProperty, LocalizationResourceManager.Current.GetBindingValue("ALERT_PROCESS_TITLE"));

            BindingContext = ServiceHelpers.GetService<AlertPassengerHandlingViewModel>();
            _alert = alert;
        }

        protected override void SetupLandscapeLayout()
        {
        }

        protected override void SetupPortraitLayout()
        {
            ActionsPlaceHolder = new AlertPassengerHandlingPortrait();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The view model is read back from BindingContext when the popup appears, so the alert
            // goes to whatever context is set at that moment.
            vm = (AlertPassengerHandlingViewModel)BindingContext;
            vm.Alert = _alert;
        }
    }
}
