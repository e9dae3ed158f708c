namespace SylaLor.Core.Features
{
    /// <summary>
    /// The account tab's view model: the settings (SettingsViewModel) plus the way to the user's
    /// profile and password, and signing out.
    /// </summary>
    public partial class AccountViewModel : SettingsViewModel
    {
        private readonly IAuthenticationService _authenticationService;

        public AccountViewModel(ViewModelBaseServices baseServices,
                                ILocalizationResourceManager resourceManager,
                                IUserService userService,
                                IGpsSettingsService gpsSettingsService,
                                IAuthenticationService authenticationService) : base(baseServices, resourceManager, userService, gpsSettingsService)
        {
            _authenticationService = authenticationService;
        }

        /// <summary>
        /// The settings are saved only when the tab was opened (they were loaded).
        /// </summary>
        public override void OnDestroy()
        {
            if (MobileUserSettings != null) base.OnDestroy();
        }

        [RelayCommand]
        private void PushToUserInfo()
        {
            SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/UserInfoPage"));
        }

        [RelayCommand]
        private void PushToChangePassword()
        {
            SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/ChangePasswordPage"));
        }

        /// <summary>
        /// Once the user confirms: the server ends the session, and the app returns to sign-in
        /// (also when the server cannot be reached).
        /// </summary>
        [RelayCommand]
        private void SignOut()
        {
            SafeExecute(async () =>
            {
                if (!await _dialogpopup.ShowConfirmationDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"], LocalizationResourceManager.Current["ACCOUNT_MESSAGE_CONFIRM_LOGOUT"])) return;
                RunOnBackground(async () => await _authenticationService.SendLogoutDevice(UserInfo.UserName), _ => Logout(), _ => Logout());
            });
        }
    }
}
