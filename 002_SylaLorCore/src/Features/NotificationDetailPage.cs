namespace SylaLor.Core.Features
{
    /// <summary>
    /// One notice: its title in the bar and its HTML body.
    /// </summary>
    public class NotificationDetailPage : ViewBase<NotificationDetailViewModel>
    {
        public NotificationDetailPage()
        {
            PageMode = PageMode.Modal;
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            this.SetBinding(PageTitleProperty, nameof(NotificationDetailViewModel.Title));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new NotificationDetailPortrait();
        }
    }
}
