/*
 * Signs the user in with the typed credentials or, after a device biometric check, with the stored
 * ones. A successful login fills SessionStorage and saves or clears the remembered credentials. It
 * then leads either to the two-factor check or to OpenMainPage. OpenMainPage loads settings, opens
 * the shell for the user type, and then checks for a newer version.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Entities.Constant;
using PelleNix.Localization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Helper;
using SylaLor.Core.Interfaces;
using SylaLor.Entities.Constant;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;

namespace SylaLor.Core.Features
{
    public partial class LoginViewModel : GpsViewModelBase
    {
        private readonly IAuthenticationService _authenticationService;
        private readonly IGpsSettingsService _settingsService;

        [ObservableProperty]
        private LoginModel login = new();

        [ObservableProperty]
        private bool isRememberMe;

        /// <summary>
        /// The icon of the device's biometric sign-in; empty when the device has none.
        /// </summary>
        [ObservableProperty]
        private string biometricIcon;

        [ObservableProperty]
        private bool isShowBiometric;

        public LoginViewModel(ViewModelBaseServices baseServices, IAuthenticationService authenticationService, IGpsSettingsService settingsService) : base(baseServices)
        {
            _authenticationService = authenticationService;
            _settingsService = settingsService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // Remembered credentials prefill the form only when remember-me was on at the last
            // successful sign-in.
            IsRememberMe = _settingsService.Rememberme;
            if (IsRememberMe)
            {
                Login.UserName = _settingsService.UserName;
                Login.Password = _settingsService.Password;
            }
            SafeExecute(async () =>
            {
                BiometricIcon = await BiometricHelper.GetBiometricIconByDevice();
                // Biometric sign-in is offered only when it is enabled, the device has a biometric
                // icon, and a password is stored. A password is stored only if remember-me was on
                // at the last successful sign-in.
                IsShowBiometric = _settingsService.IsEnableLoginByBiometric && !string.IsNullOrEmpty(BiometricIcon) && !string.IsNullOrEmpty(_settingsService.Password);
            });
        }

        [RelayCommand]
        private void SignIn()
        {
            if (!Login.Validator.ValidateProperties()) return;
            // Only the user name is trimmed; the password is sent exactly as typed.
            SignInWith(Login.UserName.Trim(), Login.Password);
        }

        /// <summary>
        /// Signs in with the remembered credentials once the device has recognised the user.
        /// </summary>
        [RelayCommand]
        private void SignInBiometric()
        {
            SafeExecute(async () =>
            {
                // The device must report biometrics as available and then recognise the user. A
                // failed or cancelled check does nothing.
                if (await BiometricHelper.GetAuthenticationStatus() && await BiometricHelper.Authenticate())
                {
                    SignInWith(_settingsService.UserName, _settingsService.Password);
                }
            });
        }

        [RelayCommand]
        private void ForgotPassword()
        {
            SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/VerifyUserForgotPasswordPage", null, true, true));
        }

        private void SignInWith(string userName, string password)
        {
            RunOnBackground(async () => await _authenticationService.Login(new LoginRequest { UserName = userName, Password = password, AppType = PelleNix.Core.App.AppType }),
                response =>
                {
                    // A response without data, including a failed request, is reported as a wrong
                    // account.
                    if (response?.data is null)
                    {
                        _displayMessage.ShowMessageError(LocalizationResourceManager.Current["LOGIN_MESSAGE_WRONGACCOUNT"]);
                        return;
                    }
                    SessionStorage.User = response.data;
                    SessionStorage.SessionID = response.data.SessionID;
                    // DriverId is reset so that no driver from an earlier session carries over.
                    SessionStorage.DriverId = 0;
                    StaticSettings.TimeServer = response.data.TimeServer;
                    _settingsService.Rememberme = IsRememberMe;
                    // Credentials are saved or cleared before the two-factor branch. Remember-me
                    // therefore applies even if the second factor is never completed.
                    _settingsService.UserName = IsRememberMe ? userName : string.Empty;
                    _settingsService.Password = IsRememberMe ? password : string.Empty;

                    if (response.data.IsTwoFactor)
                    {
                        // The signed-in user is passed to the two-factor page, and the main page
                        // is not opened here.
                        SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/VerifyUserTwoFactorPage", new NavigationParameters { { "User", response.data } }, true, true));
                        return;
                    }
                    OpenMainPage();
                });
        }

        /// <summary>
        /// Opens the main shell once the signed-in user's settings (app, company and user) and
        /// partner are loaded: the drivers' report tabs for a driver account, the main tabs for
        /// everyone else. Then a newer published version of the app is offered.
        /// </summary>
        public static async void OpenMainPage()
        {
            var mobileSettingService = PelleNix.Core.Helpers.ServiceHelpers.GetService<IMobileSettingService>();
            try
            {
                // A failure in either settings request is logged, and the main page still opens
                // with whatever loaded.
                MobileSettingHelper.Load((await mobileSettingService.GetAllMobileConfigs(PelleNix.Core.App.AppType))?.data);
                GlobalResources.Current.PartnerConfig = (await mobileSettingService.GetPartnerConfigByCompanyID(SessionStorage.User.CompanyId))?.data;
            }
            catch (Exception ex)
            {
                PelleNix.Utilities.Logger.Logger.WriteError(nameof(OpenMainPage), ex);
            }
            var navigation = PelleNix.Core.Helpers.ServiceHelpers.GetService<INavigationService>();
            // Driver accounts get KpiDriverMainPage, and every other user type gets MainPage.
            await navigation.NavigateToMainPageAsync(SessionStorage.User.UserType == UserType.Driver ? "KpiDriverMainPage" : nameof(MainPage));
            try
            {
                // The version check runs only after the shell is shown, and its failures are only
                // logged.
                await UpdateAppViewModel.CheckNewVersion(mobileSettingService);
            }
            catch (Exception ex)
            {
                PelleNix.Utilities.Logger.Logger.WriteError(nameof(OpenMainPage), ex);
            }
        }
    }
}
