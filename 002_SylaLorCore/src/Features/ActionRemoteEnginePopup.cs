/*
 * Shows a quick-pop confirmation popup for a remote engine command on one vehicle. The constructor
 * stores the auth flag, on/off flag and vehicle, and OnAppearing copies them into the view model,
 * so that view model only holds them once the popup appears. The auth flag also picks the title: a
 * password prompt when true, an action confirmation when false.
 */
using PelleNix.Core.Helpers;
using PelleNix.Core.Views;
using PelleNix.Localization;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;

namespace SylaLor.Core.Features
{
    public class ActionRemoteEnginePopup : BasePopup
    {
        private ActionRemoteEngineViewModel vm;
        private bool _isTurnOn;
        private bool _isAuth;
        private Vehicle _vehicle;
        public ActionRemoteEnginePopup(bool isAuth, bool isTurnOn, Vehicle vehicle)
        {
            PopupMode = PopupMode.QuickPop;
            PopupTitle = isAuth ? LocalizationResourceManager.Current["REMOTEENGINE_PLACEHOLDER_INPUTPASS"] : LocalizationResourceManager.Current["REMOTEENGINE_LABEL_CONFIRM_ACTION"];
            BindingContext = ServiceHelpers.GetService<ActionRemoteEngineViewModel>();
            _isAuth = isAuth;
            _isTurnOn = isTurnOn;
            _vehicle = vehicle;
        }

        /// <summary>
        /// Landscape gets no layout of its own, so only the portrait setup assigns
        /// ActionsPlaceHolder.
        /// </summary>
        protected override void SetupLandscapeLayout() { }

        protected override void SetupPortraitLayout()
        {
            ActionsPlaceHolder = new ActionRemoteEnginePortrait();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The view model comes from the BindingContext set in the constructor, so the cast
            // only holds while that assignment stays in place.
            vm = (ActionRemoteEngineViewModel)BindingContext;
            vm.IsAuth = _isAuth;
            vm.IsTurnOn = _isTurnOn;
            vm.VehicleSelect = _vehicle;
        }
    }
}
