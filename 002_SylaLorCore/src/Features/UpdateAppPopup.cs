using PelleNix.Core.Helpers;
using PelleNix.Core.Views;
using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// Tells the user a newer version of the app is published. A forced update (isMustUpdate)
    /// cannot be put off: the popup has no "later" and does not close on its own.
    /// </summary>
    public class UpdateAppPopup : BasePopup
    {
        public UpdateAppPopup(bool isMustUpdate)
        {
            PopupMode = PopupMode.Content;
            CloseWhenBackgroundIsClicked = !isMustUpdate;
            SetBinding(PopupTitleProperty, LocalizationResourceManager.Current.GetBindingValue("UPDATEAPP_TITLE"));
            var viewModel = ServiceHelpers.GetService<UpdateAppViewModel>();
            viewModel.Initialize(new NavigationParameters { { "IsMustUpdate", isMustUpdate } });
            BindingContext = viewModel;
        }

        protected override void SetupPortraitLayout()
        {
            ActionsPlaceHolder = new UpdateAppPortrait();
        }

        protected override void SetupLandscapeLayout() => SetupPortraitLayout();

        /// <summary>
        /// A forced update keeps the popup open.
        /// </summary>
        protected override bool OnBackButtonPressed() => ((UpdateAppViewModel)BindingContext).IsMustUpdate || base.OnBackButtonPressed();
    }
}
