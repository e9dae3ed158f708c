/*
 * Builds the popup's own view model from the service container, initializes it with the notice
 * under "Notice", and titles the popup with the notice name.
 */
using PelleNix.Core.Helpers;
using PelleNix.Core.Views;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The notice that pops up after sign-in (MainPageViewModel shows it).
    /// </summary>
    public class NotificationAfterLoginPopup : BasePopup
    {
        public NotificationAfterLoginPopup(NoticeDetailRespone notice)
        {
            PopupMode = PopupMode.Content;
            var viewModel = ServiceHelpers.GetService<NotificationAfterLoginViewModel>();
            viewModel.Initialize(new NavigationParameters { { "Notice", notice } });
            BindingContext = viewModel;
            // notice must not be null, since its name is read here.
            PopupTitle = notice.Name;
        }

        protected override void SetupPortraitLayout()
        {
            ActionsPlaceHolder = new NotificationAfterLoginPortrait();
        }

        protected override void SetupLandscapeLayout() => SetupPortraitLayout();
    }
}
