/*
 * Reads the notice id from "NotificationKey" and fills Title and Content from the server's reply.
 */
namespace SylaLor.Core.Features
{
    /// <summary>
    /// Loads the notice named by "NotificationKey" (from the notice list or a tapped push); the
    /// server marks it read.
    /// </summary>
    public partial class NotificationDetailViewModel : GpsViewModelBase
    {
        private readonly INotificationService _notificationService;

        [ObservableProperty]
        private string title;

        [ObservableProperty]
        private string content;

        public NotificationDetailViewModel(ViewModelBaseServices baseServices, INotificationService notificationService) : base(baseServices)
        {
            _notificationService = notificationService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // Without parameters or an int key, nothing is loaded and no message is shown.
            if (parameters == null || !parameters.TryGetValue("NotificationKey", out int id)) return;
            RunOnBackground(async () => await _notificationService.GetNotificationDetail(id), result =>
            {
                // A missing reply, or one with Id 0, is treated as not found; Title and Content
                // then keep their previous values.
                if (result?.data == null || result.data.Id == 0)
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["NOTIFICATION_MESSAGE_NOTFOUND"]);
                    return;
                }
                Title = result.data.Name;
                Content = result.data.Content;
            });
        }
    }
}
