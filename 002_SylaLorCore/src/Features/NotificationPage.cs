using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The app's notices to the user (the header's envelope button).
    /// </summary>
    public class NotificationPage : ViewBase<NotificationViewModel>
    {
        public NotificationPage()
        {
            PageMode = PageMode.Modal;
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("NOTIFICATION_LABEL_TITLE"));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new NotificationPortrait();
        }
    }
}
