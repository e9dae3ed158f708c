/*
 * Drives the screen where a user sets a new password after a forgot-password check, and is generic
 * over which password model, and so which rule set, it validates. Both text-changed commands
 * debounce input for 500 ms through one shared cancellation source and then hand a score to
 * StrongPasswordLevelCase, which sets the checkbox and button flags. A weak password can be
 * submitted only after the user ticks the weak-password checkbox, which OnPropertyChanged watches.
 * ChangePass sends the user name received in Initialize together with the new password, and on
 * success it clears stored login data and navigates back.
 */
using System.ComponentModel;
using PelleNix.Core.Interfaces;
using PelleNix.Localization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Helper;
using SylaLor.Core.Interfaces;
using SylaLor.Entities.RequestEntity;
using SylaLor.Service.IService;

namespace SylaLor.Core.Features
{
    public partial class ChangeForgotPasswordViewModel<TModel>(
        PelleNix.Core.ViewModels.ViewModelBaseServices baseServices,
        IAuthenticationService authenticationService,
        IGpsSettingsService settingsService,
        ILocalizationResourceManager resourceManager
    ) : GpsViewModelBase(baseServices)
        where TModel : ChangeForgotPasswordModelBase
    {
        private readonly IAuthenticationService _authenticationService = authenticationService;
        private readonly IGpsSettingsService _settingsService = settingsService;
        private readonly ILocalizationResourceManager _resourceManager = resourceManager;

        /// <summary>
        /// Number of remaining one-second ticks before CheckTimeGoBack returns to the root, seeded
        /// from host configuration.
        /// </summary>
        private int AutoLogoutCountDown = HostConfigurationHelper.AutoLogoutCountDown;

        /// <summary>
        /// Activator.CreateInstance&lt;TModel&gt; needs a public parameterless constructor; each
        /// concrete model in the models file has only the implicit one.
        /// </summary>
        [ObservableProperty] private TModel changeForgotPassword = Activator.CreateInstance<TModel>();
        [ObservableProperty] private bool isUseWeakPassCheckbox = false;
        [ObservableProperty] private PasswordScore passwordStrength;

        [ObservableProperty] private bool isEnabledUseWeakPassCheckbox = false;
        [ObservableProperty] private bool isEnabledChangePassButton = false;
        /// <summary>
        /// Shared by both validate commands, so typing in either box cancels a pending check
        /// started from the other.
        /// </summary>
        private CancellationTokenSource cts;

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            {   
                // A missing key or a null value leaves UserName as it was (null if never set), and
                // ChangePass sends whatever UserName holds.
                if (parameters.ContainsKey("UserName"))
                {
                    string username = parameters.GetValue<string>("UserName");
                    if(username != null)
                        UserName = username;
                }
            }
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Ticking or clearing the weak-password checkbox recomputes the button; the generated
            // setter raises this notification only when the value actually changes.
            if (e.PropertyName == nameof(IsUseWeakPassCheckbox))
            {
                CalculateIsEnabledChangePassButton();
            }
        }
        
        private string UserName { get; set; }

        private void StartAutoLogoutCountDown()
        {
            _platformService.DispatcherTimmer(TimeSpan.FromSeconds(1), () => CheckTimeGoBack());
        }

        private bool CheckTimeGoBack()
        {
            // Counts down past zero before navigating. Starting at 2, the first three ticks see 2,
            // 1 and 0 and decrement. The fourth tick finds -1, goes back to the root and returns
            // false.
            if (AutoLogoutCountDown < 0)
            {
                _navigationService.GoBackToRootAsync();
                return false;
            }
            else
            {
                --AutoLogoutCountDown;
                return true;
            }
        }
        
        [RelayCommand]
        public void ValidateNewPassword(Microsoft.Maui.Controls.TextChangedEventArgs args)
        {
            // Cancelling the previous source makes its pending 500 ms delay throw instead of
            // completing, so only the last change within the window goes on to validation.
            if (cts != null)
            {
                cts.Cancel(true);
            }
            cts = new CancellationTokenSource();
            RunOnBackground(async () =>
            {
                await Task.Delay(500,cts.Token);
                // A password that breaks any attribute rule is scored CannotUse, which falls to
                // the default branch of StrongPasswordLevelCase. Only a password that passes every
                // rule gets a strength score.
                if (ChangeForgotPassword.Validator.ValidateProperty("NewPassword") == false)
                {
                    return PasswordScore.CannotUse;
                }
                return PasswordHelper.CalculateStrongPasswordLevel(ChangeForgotPassword.NewPassword);
            }, (strongPasswordLevel) => StrongPasswordLevelCase(strongPasswordLevel));
        }

        [RelayCommand]
        public void ValidateConfirmPassword(Microsoft.Maui.Controls.TextChangedEventArgs args)
        {
            if (cts != null)
            {
                cts.Cancel(true);
            }
            cts = new CancellationTokenSource();
            RunOnBackground(async () =>
            {
                await Task.Delay(500,cts.Token);
                // Nothing is re-scored here: the current strength is replayed so that
                // StrongPasswordLevelCase re-checks whether ConfirmNewPassword now matches.
                return PasswordStrength;
            }, (strongPasswordLevel) => StrongPasswordLevelCase(strongPasswordLevel));
        }

        [RelayCommand]
        private void ChangePass()
        {
            SafeExecute(async () =>
            {
                using (new HUDService(""))
                {
                    // The new password is trimmed before sending, and IsUseWeakPassword tells the
                    // service whether the user accepted a weak password.
                    var rb = new ChangePasswordForgotRequest()
                    {
                        UserName = UserName,
                        NewPassword = ChangeForgotPassword.NewPassword.Trim(),
                        IsUseWeakPassword = this.IsUseWeakPassCheckbox
                    };

                    var response = await _authenticationService.ChangeForgotPassword(rb);
                    // Only an explicit true clears the saved password, user name and biometric
                    // login and navigates back; any other result leaves the screen open.
                    if (response.data == true)
                    {
                        _settingsService.Password = string.Empty;
                        _settingsService.UserName = string.Empty;
                        _settingsService.IsEnableLoginByBiometric = false;
                        await _navigationService.GoBackAsync(true, true);
                    }
                }
            });
        }

        private void StrongPasswordLevelCase(PasswordScore strongPasswordLevel)
        {
            PasswordStrength = strongPasswordLevel;
            // Resetting the checkbox first fires OnPropertyChanged, which disables the button if
            // the value changed. The switch then sets the button's final state, so this order must
            // be kept.
            IsUseWeakPassCheckbox = false;
            switch (strongPasswordLevel)
            {
                // A weak password never enables the button directly. The checkbox becomes
                // available only when the confirmation is valid, and ticking it enables the button
                // through CalculateIsEnabledChangePassButton.
                case PasswordScore.Weak:
                    if (!ChangeForgotPassword.Validator.ValidateProperty("ConfirmNewPassword"))
                    {
                        IsEnabledUseWeakPassCheckbox = false;
                        IsUseWeakPassCheckbox = false;
                        IsEnabledChangePassButton = false;
                    }
                    else
                    {
                        IsEnabledUseWeakPassCheckbox = true;
                        IsUseWeakPassCheckbox = false;
                        IsEnabledChangePassButton = false;
                    }

                    break;
                // Medium and Strong behave the same way: the button follows the ConfirmNewPassword
                // check and the weak-password checkbox stays off.
                case PasswordScore.Medium:
                    IsEnabledUseWeakPassCheckbox = false;
                    IsUseWeakPassCheckbox = false;
                    if (ChangeForgotPassword.Validator.ValidateProperty("ConfirmNewPassword"))
                    {
                        IsEnabledChangePassButton = true;
                    }
                    else
                    { 
                        IsEnabledChangePassButton = false;
                    }
                    break;
                case PasswordScore.Strong:
                    IsEnabledUseWeakPassCheckbox = false;
                    IsUseWeakPassCheckbox = false;
                    if (ChangeForgotPassword.Validator.ValidateProperty("ConfirmNewPassword"))
                    {
                        IsEnabledChangePassButton = true;
                    }
                    else
                    {
                        IsEnabledChangePassButton = false;
                    }
                    break;
                // CannotUse and any other score disable the checkbox and the button.
                default:
                    IsEnabledUseWeakPassCheckbox = false;
                    IsUseWeakPassCheckbox = false;
                    IsEnabledChangePassButton = false;
                    break;
            }
        }
        
        private void CalculateIsEnabledChangePassButton()
        {
            if (IsUseWeakPassCheckbox == true)
            {
                // The dialog call is not awaited, so the button is enabled without waiting for the
                // dialog to close.
                _dialogpopup.ShowMessageDialogAsync(_resourceManager.GetValue("COMMON_LABEL_NOTIFICATION"),
                    _resourceManager.GetValue("FORGOTPASSWORD_LABLE_ACCEPT_WEAKPASSNOTI"));
                IsEnabledChangePassButton = true;
            }
            else
            {
                IsEnabledChangePassButton = false;
            }
        }
    }
}
