/*
 * Pages through the user's notices 20 at a time. GetListNotice fetches one page and either
 * replaces or extends ListNotice, and LoadMoreItems moves to the next page as long as the last
 * page came back full. Mark-read and delete change the local item only after the server answers
 * true.
 */
namespace SylaLor.Core.Features
{
    /// <summary>
    /// The user's notices, newest first, a page at a time: tapping one opens it (and marks it
    /// read); a row's swipe marks it read or deletes it.
    /// </summary>
    public partial class NotificationViewModel : GpsViewModelBase
    {
        private const int PageSize = 20;
        private readonly INotificationService _notificationService;
        /// <summary>
        /// The page number is 1-based and resets to 1 on every fresh load.
        /// </summary>
        private int pageIndex = 1;
        private bool canLoadMore;

        [ObservableProperty]
        private ObservableCollection<NotificationRespone> listNotice = [];

        public NotificationViewModel(ViewModelBaseServices baseServices, INotificationService notificationService) : base(baseServices)
        {
            _notificationService = notificationService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            GetListNotice();
        }

        private void GetListNotice(bool isLoadMore = false)
        {
            if (!isLoadMore) pageIndex = 1;
            RunOnBackground(async () => await _notificationService.GetListNotification(UserInfo.UserId, PageSize, pageIndex), result =>
            {
                var notices = result?.data ?? [];
                // A full page means more may follow: 20 items allow another load, while 13 end the
                // paging.
                canLoadMore = notices.Count == PageSize;
                // Loading more appends by building a new collection from the old items plus the
                // new page.
                ListNotice = (isLoadMore ? ListNotice.Concat(notices) : notices).ToObservableCollection();
            }, showLoading: !isLoadMore);
        }

        [RelayCommand]
        private void LoadMoreItems()
        {
            if (!canLoadMore) return;
            // The page number moves on before the fetch, which reads it when it runs.
            pageIndex++;
            GetListNotice(true);
        }

        [RelayCommand]
        private void TapNotice(ItemTappedEventArgs args)
        {
            if (args?.DataItem is not NotificationRespone notice) return;
            SafeExecute(async () =>
            {
                // The row is marked read locally before the detail page opens.
                notice.IsRead = true;
                await _navigationService.NavigateAsync("NavigationPage/NotificationDetailPage", new NavigationParameters { { "NotificationKey", notice.Id } });
            });
        }

        [RelayCommand]
        private void UpdateIsRead(NotificationRespone notice)
        {
            // Rows that are already read send nothing.
            if (notice is null || notice.IsRead) return;
            RunOnBackground(async () => await _notificationService.UpdateIsReadNotification(new UpdateIsReadRequest { UserID = UserInfo.UserId, NotificationID = notice.Id, IsRead = true }), result =>
            {
                if (result?.data == true) notice.IsRead = true;
            });
        }

        [RelayCommand]
        private void DeleteNotification(NotificationRespone notice)
        {
            if (notice is null) return;
            RunOnBackground(async () => await _notificationService.DeleteNotificationByUser(new NoticeDeletedByUserRequest { UserID = UserInfo.UserId, NotificationID = notice.Id }), result =>
            {
                // The row is removed only when the server confirms.
                if (result?.data == true) ListNotice.Remove(notice);
                else _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_ERROR"]);
            });
        }
    }
}
