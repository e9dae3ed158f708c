/*
 * Takes the LoginResponse passed as "User", starts a countdown for the sent code, and lets the
 * user check the code or ask for a new one once the countdown reaches zero. The countdown, the
 * resend command and the destroy hook share secondsLeft. Only one timer runs, and setting the
 * field to 0 makes that timer stop at its next tick. A passed check opens the main page through
 * LoginViewModel; an expired or wrong code shows its own message.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Helper;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// Checks the code of a two-factor sign-in; once it passes, the session opens and the main
    /// shell is shown.
    /// </summary>
    public partial class VerifyCodeTwoFactorViewModel : GpsViewModelBase
    {
        private readonly IAuthenticationService _authenticationService;
        /// <summary>
        /// Replaced by the passed "User", which supplies the phone number and user name for both
        /// requests.
        /// </summary>
        private LoginResponse User = new();
        /// <summary>
        /// Shared by the timer, ResendOTP and OnDestroy; a value above zero means a timer is
        /// running.
        /// </summary>
        private int secondsLeft;

        [ObservableProperty]
        private VerifyCodeTwoFactorModel verifyCodeTwoFactor = new();

        [ObservableProperty]
        private string timeNotice;

        public VerifyCodeTwoFactorViewModel(ViewModelBaseServices baseServices, IAuthenticationService authenticationService) : base(baseServices)
        {
            _authenticationService = authenticationService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            if (parameters.TryGetValue<LoginResponse>("User", out var user)) User = user;
            StartCountDown();
        }

        [RelayCommand]
        private void ResendOTP()
        {
            // No new code can be requested while the current one's countdown is still running.
            if (secondsLeft > 0) return;
            RunOnBackground(async () => await _authenticationService.GetOTP(new VerifyOtpZaloRequest { TargetNumber = User.PhoneNumber, UserName = User.UserName, DeviceName = DeviceInfo.Name }),
                result =>
                {
                    // An empty OTP in the reply counts as a failure; otherwise the countdown
                    // restarts for the new code.
                    if (string.IsNullOrEmpty(result?.data?.OTP)) _displayMessage.ShowMessageError(LocalizationResourceManager.Current["VERIFYACC2FACTOR_MESSAGE_ZALO_LIKED"]);
                    else StartCountDown();
                });
        }

        [RelayCommand]
        private void VerifyOTP()
        {
            // Stops on a code that fails the model's validation, with no request sent.
            if (!VerifyCodeTwoFactor.Validator.ValidateProperty(nameof(VerifyCodeTwoFactor.VerifyCode))) return;
            // The code is trimmed so surrounding spaces do not fail the check.
            RunOnBackground(async () => await _authenticationService.CheckVehicleOtpSms(new VerifyOtpRequest { UserName = User.UserName, OTP = VerifyCodeTwoFactor.VerifyCode.Trim() }),
                result =>
                {
                    switch (result?.data)
                    {
                        case ResultVerifyOtp.Success:
                            // Stops the countdown timer before the page is left.
                            secondsLeft = 0;
                            LoginViewModel.OpenMainPage();
                            break;
                        case ResultVerifyOtp.Expired:
                            _displayMessage.ShowMessageError(LocalizationResourceManager.Current["VERIFYACC2FACTOR_MESSAGE_EXPIREDOTP"]);
                            break;
                        // Any other value, including a null result, is reported as a wrong code.
                        default:
                            _displayMessage.ShowMessageError(LocalizationResourceManager.Current["VERIFYACC2FACTOR_MESSAGE_WRONGOTP"]);
                            break;
                    }
                });
        }

        public override void OnDestroy()
        {
            // Makes a still-running timer stop at its next tick.
            secondsLeft = 0;
            base.OnDestroy();
        }

        /// <summary>
        /// Counts the code's lifetime down once a second; a new code can be asked for at zero.
        /// </summary>
        private void StartCountDown()
        {
            // Checked before the reset, so a restart only resets the count and never starts a
            // second timer.
            var running = secondsLeft > 0;
            secondsLeft = MobileSettingHelper.AuthenticationSecond;
            TimeNotice = string.Format(LocalizationResourceManager.Current["VERIFYACC2FACTOR_LABEL_TIMENOTICE"], secondsLeft);
            if (running) return;
            _platformService.DispatcherTimmer(TimeSpan.FromSeconds(1), () =>
            {
                if (secondsLeft <= 0) return false;
                secondsLeft--;
                TimeNotice = string.Format(LocalizationResourceManager.Current["VERIFYACC2FACTOR_LABEL_TIMENOTICE"], secondsLeft);
                // Returning false at zero ends the ticks; with 60 seconds, for example, the notice
                // counts from 59 down to 0 and then stops.
                return secondsLeft > 0;
            });
        }
    }
}
