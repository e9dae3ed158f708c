using Mopups.Services;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The after-sign-in notice: its name and HTML content; "read" remembers the notice on this
    /// device, so it pops up no more (unless the server marks it to show every time).
    /// </summary>
    public partial class NotificationAfterLoginViewModel : GpsViewModelBase
    {
        private readonly IGpsSettingsService _settingsService;
        private int noticeId;

        [ObservableProperty]
        private bool isFormContent;

        [ObservableProperty]
        private string name;

        [ObservableProperty]
        private string content;

        public NotificationAfterLoginViewModel(ViewModelBaseServices baseServices, IGpsSettingsService settingsService) : base(baseServices)
        {
            _settingsService = settingsService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            if (parameters != null && parameters.TryGetValue("Notice", out NoticeDetailRespone notice) && notice != null)
            {
                noticeId = notice.Id;
                Name = notice.Name;
                Content = notice.Content;
                IsFormContent = !string.IsNullOrEmpty(notice.Content);
            }
        }

        [RelayCommand]
        private void SaveCache()
        {
            _settingsService.NoticeIdAfterLogin = noticeId;
            SafeExecute(async () => await MopupService.Instance.RemovePageAsync(MopupService.Instance.PopupStack.First(p => p.BindingContext == this)));
        }
    }
}
