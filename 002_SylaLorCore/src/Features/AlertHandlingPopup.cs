/*
 * Popup for acting on one alert: the constructor stores the alert and takes a view model from the
 * service helper as binding context, and OnAppearing then hands the alert to that view model.
 */
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using PelleNix.Core.Helpers;
using PelleNix.Core.Views;
using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    public class AlertHandlingPopup : BasePopup
    {
        AlertHandlingViewModel vm;
        AlertOnlineDetailResponse _alert;

        public AlertHandlingPopup(AlertOnlineDetailResponse alert)
        {
            this.PopupMode = PopupMode.Action;
            this.SetBinding(PopupTitleProperty, LocalizationResourceManager.Current.GetBindingValue("ALERT_PROCESS_TITLE"));
            this.BindingContext = ServiceHelpers.GetService<AlertHandlingViewModel>();
            _alert = alert;
        }

        /// <summary>
        /// Landscape layout adds no content, so only portrait gets the actions view.
        /// </summary>
        protected override void SetupLandscapeLayout()
        {

        }

        protected override void SetupPortraitLayout()
        {
            ActionsPlaceHolder = new AlertHandlingPortrait();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The alert reaches the view model only here, so until the popup appears vm stays null
            // and the view model has no alert.
            vm = (AlertHandlingViewModel)BindingContext;
            vm.Alert = _alert;
        }
    }
}
