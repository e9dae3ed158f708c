/*
 * The text-changed commands feed Score, which debounces and then sets PasswordStrength, the
 * weak-password checkbox and the change button. The checkbox handler can enable the button again
 * for a confirmed weak password. ChangePass sends the request, and on success clears the stored
 * password and biometric sign-in, goes back and logs out. KeepOldPassword asks the service to keep
 * the current password and closes the page on success.
 */
namespace SylaLor.Core.Features
{
    /// <summary>
    /// The password change: the new password is scored as it is typed; the change button opens
    /// once it is Medium or Strong and confirmed, or Weak and the user accepts the risk. A changed
    /// password ends the session: the user signs in again with it. Opened with "IsWeakPassword",
    /// the page warns that the current password is weak and offers to keep it.
    /// </summary>
    public partial class ChangePasswordViewModel : GpsViewModelBase
    {
        private readonly IAuthenticationService _authenticationService;
        private readonly IGpsSettingsService _settingsService;
        /// <summary>
        /// Holds the pending score's token; every new keystroke cancels it and replaces it.
        /// </summary>
        private CancellationTokenSource cts;

        [ObservableProperty]
        private ChangePasswordModel changePassword = new();

        [ObservableProperty]
        private PasswordScore passwordStrength;

        [ObservableProperty]
        private bool isUseWeakPassCheckbox;

        [ObservableProperty]
        private bool isEnabledUseWeakPassCheckbox;

        [ObservableProperty]
        private bool isEnabledChangePassButton;

        [ObservableProperty]
        private bool isShowWarningChangePass;

        [ObservableProperty]
        private bool isShowKeepOldPasswordButton;

        public ChangePasswordViewModel(ViewModelBaseServices baseServices, IAuthenticationService authenticationService, IGpsSettingsService settingsService) : base(baseServices)
        {
            _authenticationService = authenticationService;
            _settingsService = settingsService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // The warning and the keep-old button are shown only when the flag is present and
            // true.
            if (parameters != null && parameters.TryGetValue("IsWeakPassword", out bool isWeak) && isWeak)
            {
                IsShowWarningChangePass = true;
                IsShowKeepOldPasswordButton = true;
            }
        }

        partial void OnIsUseWeakPassCheckboxChanged(bool value)
        {
            // Reads as value || (Medium or Strong && confirmed): ticking always enables the
            // button, and unticking falls back to the strength rule.
            IsEnabledChangePassButton = value || PasswordStrength is PasswordScore.Medium or PasswordScore.Strong && ChangePassword.Validator.ValidateProperty(nameof(ChangePassword.ConfirmNewPassword));
        }

        [RelayCommand]
        private void ValidateOldPassword(TextChangedEventArgs args)
        {
            ChangePassword.Validator.ValidateProperty(nameof(ChangePassword.OldPassword));
        }

        [RelayCommand]
        private void ValidateNewPassword(TextChangedEventArgs args)
        {
            // A new password the validator rejects scores CannotUse, whatever its strength.
            Score(() => ChangePassword.Validator.ValidateProperty(nameof(ChangePassword.NewPassword))
                ? PasswordHelper.CalculateStrongPasswordLevel(ChangePassword.NewPassword)
                : PasswordScore.CannotUse);
        }

        [RelayCommand]
        private void ValidateConfirmPassword(TextChangedEventArgs args)
        {
            // Re-applies the current score after the delay, so the confirmation match is checked
            // again without rescoring.
            Score(() => PasswordStrength);
        }

        /// <summary>
        /// Scores after a 500 ms pause in typing; a newer keystroke cancels the pending score.
        /// </summary>
        private void Score(Func<PasswordScore> score)
        {
            // A cancelled Task.Delay throws TaskCanceledException, so the older score never
            // reaches the apply step.
            cts?.Cancel();
            cts = new CancellationTokenSource();
            var token = cts.Token;
            RunOnBackground(async () =>
            {
                await Task.Delay(500, token);
                // Evaluated after the pause, so it reads the text as it stands then.
                return score();
            }, strength =>
            {
                PasswordStrength = strength;
                var confirmed = ChangePassword.Validator.ValidateProperty(nameof(ChangePassword.ConfirmNewPassword));
                // The weak-password checkbox can be ticked only for a Weak, confirmed password.
                IsEnabledUseWeakPassCheckbox = strength == PasswordScore.Weak && confirmed;
                // Every rescore unticks the checkbox, so the risk has to be accepted again after
                // any edit.
                IsUseWeakPassCheckbox = false;
                IsEnabledChangePassButton = strength is PasswordScore.Medium or PasswordScore.Strong && confirmed;
            }, showLoading: false);
        }

        [RelayCommand]
        private void ChangePass()
        {
            // Validates every field at once, because the per-field commands only ran as the user
            // typed.
            if (!ChangePassword.Validator.ValidateProperties()) return;
            RunOnBackground(async () => await _authenticationService.ChangePassword(new ChangePasswordRequest
            {
                UserName = UserInfo.UserName,
                OldPassword = ChangePassword.OldPassword,
                NewPassword = ChangePassword.NewPassword.Trim(),
                IsUseWeakPassword = IsUseWeakPassCheckbox
            }), result =>
            {
                if (result?.data != true)
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["CHANGEPASSWORD_MESSAGE_FAIL"]);
                    return;
                }
                // The remembered and biometric sign-in used the old password.
                _settingsService.Password = string.Empty;
                _settingsService.IsEnableLoginByBiometric = false;
                _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["FORGOTPASSWORD_CHANGEPASS_SUCCESS"]);
                SafeExecute(async () =>
                {
                    await _navigationService.GoBackAsync(true, true);
                    // Logs out after leaving the page, so the user signs in again with the new
                    // password.
                    Logout();
                });
            });
        }

        /// <summary>
        /// Keeps the current (weak) password.
        /// </summary>
        [RelayCommand]
        private void KeepOldPassword()
        {
            RunOnBackground(async () => await _authenticationService.KeepOldPassword(new KeepOldPasswordRequest { UserName = UserInfo.UserName }), result =>
            {
                // On success, goes back the same way ChangePass does; any other result, including
                // null, shows the generic error.
                if (result?.data == true) SafeExecute(async () => await _navigationService.GoBackAsync(true, true));
                else _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_ERROR"]);
            });
        }
    }
}
