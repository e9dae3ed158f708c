namespace SylaLor.Core.Features
{
    /// <summary>
    /// The account tab's view model: the settings (SettingsViewModel) plus the way to the user's
    /// profile and password, and signing out.
    /// </summary>
    public partial class AccountViewModel : SettingsViewModel
    {
        public AccountViewModel(ViewModelBaseServices baseServices,
                                ILocalizationResourceManager resourceManager,
                                IUserService userService,
                                IGpsSettingsService gpsSettingsService) : base(baseServices, resourceManager, userService, gpsSettingsService)
        {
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
        /// Once the user confirms, the session ends and the app returns to sign-in (the tabs close
        /// first, and this one saves its settings as it closes).
        /// </summary>
        [RelayCommand]
        private void SignOut()
        {
            SafeExecute(async () =>
            {
                if (await _dialogpopup.ShowConfirmationDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"], LocalizationResourceManager.Current["ACCOUNT_MESSAGE_CONFIRM_LOGOUT"]))
                {
                    Logout();
                }
            });
        }
    }
}
