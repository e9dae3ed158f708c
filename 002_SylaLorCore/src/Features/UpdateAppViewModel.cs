using Microsoft.Maui.ApplicationModel;
using Mopups.Services;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The newest published version of the app for this device's OS: its name and what is new.
    /// Update opens the app's store page; Later closes the prompt unless the update is forced.
    /// </summary>
    public partial class UpdateAppViewModel : GpsViewModelBase
    {
        private readonly IMobileSettingService _mobileSettingService;

        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(LaterCommand))]
        private bool isMustUpdate;

        [ObservableProperty]
        private string versionName;

        [ObservableProperty]
        private string newInThisVersion;

        public UpdateAppViewModel(ViewModelBaseServices baseServices, IMobileSettingService mobileSettingService) : base(baseServices)
        {
            _mobileSettingService = mobileSettingService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            if (parameters != null && parameters.TryGetValue("IsMustUpdate", out bool mustUpdate)) IsMustUpdate = mustUpdate;
            RunOnBackground(async () => await _mobileSettingService.GetMobileAppVersion(App.AppType, DeviceInfo.Current.Platform.ToString()), result =>
            {
                if (result?.data == null) return;
                VersionName = result.data.VersionName;
                NewInThisVersion = result.data.NewInThisVersion;
                IsMustUpdate = IsMustUpdate || result.data.IsMustUpdate;
            }, showLoading: false);
        }

        /// <summary>
        /// The app's page in the device's store.
        /// </summary>
        [RelayCommand]
        private void Update()
        {
            SafeExecute(async () => await Launcher.OpenAsync(new Uri($"market://details?id={AppInfo.Current.PackageName}")));
        }

        [RelayCommand(CanExecute = nameof(CanPutOff))]
        private void Later()
        {
            SafeExecute(async () => await MopupService.Instance.RemovePageAsync(MopupService.Instance.PopupStack.First(p => p.BindingContext == this)));
        }

        private bool CanPutOff() => !IsMustUpdate;

        /// <summary>
        /// After sign-in: the newest version published for this app and OS; when it is newer than
        /// the installed build, the prompt is shown (forced when that version must be installed).
        /// </summary>
        public static async Task CheckNewVersion(IMobileSettingService mobileSettingService)
        {
            var version = (await mobileSettingService.GetMobileAppVersion(App.AppType, DeviceInfo.Current.Platform.ToString()))?.data;
            if (version == null) return;
            SessionStorage.VersionNumber = version.VersionNumber;
            if (int.TryParse(VersionTracking.Default.CurrentBuild, out var build) && version.VersionNumber > build)
            {
                await MopupService.Instance.PushAsync(new UpdateAppPopup(version.IsMustUpdate));
            }
        }
    }
}
