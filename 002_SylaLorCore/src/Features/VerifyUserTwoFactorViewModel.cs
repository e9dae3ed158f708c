/*
 * Runs the two-factor screen for a user passed in by navigation. Initialize stores that
 * LoginResponse and builds a masked phone-number notice, and both commands then act on the stored
 * user. PushOTPPage requests a one-time code and, when one comes back, navigates to
 * VerifyCodeTwoFactorPage. PushZaloPage opens an external link. Both commands need a user with a
 * phone number from Initialize, or they show the same error.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Helper;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using PelleNix.Core.Interfaces;
using PelleNix.Localization;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;

namespace SylaLor.Core.Features
{
    public partial class VerifyUserTwoFactorViewModel : GpsViewModelBase
    {
        /// <summary>
        /// Starts as an empty response so the commands never dereference null; it is replaced only
        /// when navigation supplies a non-null user.
        /// </summary>
        private LoginResponse User = new LoginResponse();

        private readonly IAuthenticationService _authenticationService;
        private readonly ILocalizationResourceManager _resourceManager;

        /// <summary>
        /// Generates the OtpNotice property bound by the view; it stays unset when no user with a
        /// phone number arrives.
        /// </summary>
        [ObservableProperty]
        private string otpNotice;

        public VerifyUserTwoFactorViewModel(PelleNix.Core.ViewModels.ViewModelBaseServices baseServices,
            IAuthenticationService authenticationService, ILocalizationResourceManager resourceManager
            ) : base(baseServices)
        {
            _authenticationService = authenticationService;
            _resourceManager = resourceManager;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);

            if (parameters.ContainsKey("User"))
            {
                var user = parameters.GetValue<LoginResponse>("User");
                if (user != null)
                {
                    User = user;
                    if (User != null && !string.IsNullOrEmpty(User.PhoneNumber))
                    {
                        // Masks all but the last three characters, so "12345678" becomes
                        // "*****678". The number needs at least three characters, since a shorter
                        // one makes the repeat count negative.
                        OtpNotice = string.Format(LocalizationResourceManager.Current["VERIFYACC2FACTOR_LABEL_ENTER_OTP1"],
                            new string('*', User.PhoneNumber.Length - 3) + User.PhoneNumber.Substring(User.PhoneNumber.Length - 3));
                    }
                }
            }
        }

        /// <summary>
        /// Get OTP Zalo
        /// </summary>
        [RelayCommand]
        void PushOTPPage()
        {
            SafeExecute(async () =>
            {
                if (User != null && !string.IsNullOrEmpty(User.PhoneNumber))
                {
                    // The HUDService instance is disposed when this block exits, after the request
                    // and any navigation have finished.
                    using (var _ = new HUDService(""))
                    {
                        var request = new VerifyOtpZaloRequest
                        {
                            TargetNumber = User.PhoneNumber,
                            UserName = User.UserName,
                            DeviceName = DeviceInfo.Name
                        };

                        var result = await _authenticationService.GetOTP(request);
                        // An empty or missing OTP counts as failure and shows the localized
                        // message instead of navigating.
                        if (!string.IsNullOrEmpty(result.data.OTP))
                        {
                            // The code page receives both the user and the whole response data,
                            // not just the code.
                            var navigationParam = new NavigationParameters
                    {
                              { "User", User },
                              { "OTPZalo", result.data }
                    };
                            await _navigationService.NavigateAsync("VerifyCodeTwoFactorPage", navigationParam, false, true);
                        }
                        else
                        {
                            _displayMessage.ShowMessageError(_resourceManager.GetValue("VERIFYACC2FACTOR_MESSAGE_ZALO_LIKED"), 5);
                        }
                    }
                }
                else
                {
                    _displayMessage.ShowMessageError("Tài khoản của bạn chưa đăng ký số điện thoại", 5);
                }
            });
        }

        /// <summary>
        /// Go Zalo page
        /// </summary>
        [RelayCommand]
        void PushZaloPage()
        {
            SafeExecute(async () =>
            {
                if (User != null && !string.IsNullOrEmpty(User.PhoneNumber))
                {
                    // Only the phone-number check gates the launch; none of the user's data is
                    // sent with the link.
                    await Launcher.OpenAsync(new Uri(MobileSettingHelper.LinkZalo));
                }
                else
                {
                    _displayMessage.ShowMessageError("Tài khoản của bạn chưa đăng ký số điện thoại", 5);
                }
            });
        }
    }
}
