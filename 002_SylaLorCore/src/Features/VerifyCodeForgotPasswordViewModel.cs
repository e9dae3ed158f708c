/*
 * Drives a screen where the user enters a code sent to a phone number. Initialize takes the phone
 * number, user name, a starting countdown and a strength setting from navigation, then starts a
 * one-second timer. The timer counts down and swaps the verify button for a resend button when
 * time runs out. VerifyOTP checks the entered code with the authentication service and, on
 * success, opens one of two change-password pages carrying the user name. ResendOTP asks for a new
 * code only after the countdown has ended, then restarts the timer with the count the service
 * returns.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Localization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Helper;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Service.IService;

namespace SylaLor.Core.Features;

public partial class VerifyCodeForgotPasswordViewModel : GpsViewModelBase
{
    private readonly IAuthenticationService _authenticationService;
    private readonly ILocalizationResourceManager _resourceManager;
    /// <summary>
    /// Holds the entered code and its validator; Validate and VerifyOTP both read it.
    /// </summary>
    [ObservableProperty]
    private VerifyCodeForgotPasswordModel verifyCodeForgotPassword = new ();
    [ObservableProperty]
    private string timeNotice;
    /// <summary>
    /// IsVisibleButtonResend and IsVisibleButtonVerifyCode start as opposites and the countdown
    /// code always sets them as opposites, so only one of the two buttons shows at a time.
    /// </summary>
    [ObservableProperty]
    private bool isVisibleButtonResend;
    [ObservableProperty]
    private bool isVisibleButtonVerifyCode = true;

    public VerifyCodeForgotPasswordViewModel(PelleNix.Core.ViewModels.ViewModelBaseServices baseServices,
        IAuthenticationService authenticationService,
        ILocalizationResourceManager resourceManager) : base(baseServices)
    {
        _authenticationService = authenticationService;
        _resourceManager = resourceManager;
    }

    /// <summary>
    /// The checks are nested, so values are stored and the countdown starts only when all four keys
    /// are present and the phone number, user name and strength are non-null. If any check fails,
    /// the properties keep their defaults and no timer runs.
    /// </summary>
    public override void Initialize(NavigationParameters parameters)
    {
        base.Initialize(parameters);
        if (parameters.ContainsKey("PhoneNumber"))
        {
            var phoneNumber = parameters.GetValue<string>("PhoneNumber");
            if (phoneNumber != null)
            {
                if (parameters.ContainsKey("UserName"))
                {
                    var userName = parameters.GetValue<string>("UserName");
                    if (userName != null)
                    {
                        if (parameters.ContainsKey("SecondCountDown"))
                        {
                            var secondCountDown = parameters.GetValue<int>("SecondCountDown");
                            if (parameters.ContainsKey("ValidateStrength"))
                            {
                                var validateStrength = parameters?.GetValue<ValidateStrength>("ValidateStrength");
                                if (validateStrength != null)
                                {
                                    PhoneNumber = phoneNumber;
                                    UserName = userName;
                                    SecondCountDown = secondCountDown;
                                    ValidateStrength = validateStrength.Value;
                                    SetValueTimeCountDown();
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Read after a successful verification to choose which change-password page variant opens.
    /// </summary>
    public ValidateStrength ValidateStrength { get; set; }
    private string PhoneNumber { get; set; }
    private UserType UserType { get; set; }
    private string UserName { get; set; }
    /// <summary>
    /// Seconds left before a resend is allowed. The timer decrements it and stops once it reaches
    /// -1.
    /// </summary>
    private int SecondCountDown { get; set; }

    private bool Validate()
    {
        return VerifyCodeForgotPassword.Validator.ValidateProperties();
    }

    [RelayCommand]
    private void VerifyOTP()
    {
        SafeExecute(async () =>
        {
            // An invalid entry returns without calling the service.
            if (this.Validate())
            {
                // Because it is declared with using, the HUD object is disposed when the lambda
                // body ends, so it stays alive across the awaited verification call.
                using var hudService = new HUDService();
                var request = new VerifyCodeRequest()
                {
                    PhoneNumber = PhoneNumber,
                    VerifyCode = VerifyCodeForgotPassword.VerifyCode,
                    AppID = App.AppType
                };

                var response = await _authenticationService.CheckVerifyCode(request);

                // Only success navigates; the return skips the error switch below.
                if (response.data == StateVerifyCode.Success)
                {
                    NavigationParameters param = new NavigationParameters();
                    param.Add("UserName", UserName);
                    // AllowUniqueCharacter selects the page built on the support-user model, and
                    // any other strength selects the standard model. Only the user name is passed
                    // on.
                    if (ValidateStrength == ValidateStrength.AllowUniqueCharacter)
                    {
                        await _navigationService.NavigateAsync(new ChangeForgotPasswordPage<ChangeForgotPasswordForSupportUserModel>(param), false, true);
                    }
                    else
                    {
                        await _navigationService.NavigateAsync(new ChangeForgotPasswordPage<ChangeForgotPasswordModel>(param), false, true);
                    }

                    return;
                }
                switch (response.data)
                {
                    // FailOverTime and WrongOverTime show the same message. Any state not listed
                    // falls through to the default message.
                    case StateVerifyCode.FailOverTime:
                        _displayMessage.ShowMessageError(_resourceManager.GetValue("FORGOTPASSWORD_MESSAGE_OVERWRONGPERCODE"), 5);

                        break;
                    case StateVerifyCode.WrongOverTime:
                        _displayMessage.ShowMessageError(_resourceManager.GetValue("FORGOTPASSWORD_MESSAGE_OVERWRONGPERCODE"), 5);
                        break;
                    case StateVerifyCode.Expired:
                        _displayMessage.ShowMessageError(_resourceManager.GetValue("FORGOTPASSWORD_MESSAGE_TIMEOUT"), 5);

                        break;
                    case StateVerifyCode.Wrong:
                        _displayMessage.ShowMessageError(_resourceManager.GetValue("FORGOTPASSWORD_MESSAGE_WRONGVERIFYCODE"), 5);

                        break;
                    default:
                        _displayMessage.ShowMessageError(_resourceManager.GetValue("FORGOTPASSWORD_MESSAGE_DEFAULTERROROTP"), 5);

                        break;
                }
            }
        });
    }

    private void StartCountdownAsync()
    {
        _platformService.DispatcherTimmer(TimeSpan.FromSeconds(1), () =>
        {
            return SetTimeNotice();
        });
    }
    /// <summary>
    /// Runs once per timer tick, and its bool is returned as the timer callback's result. Starting
    /// from 3, four ticks show 3, 2, 1 and 0 while the count drops to -1. The fifth tick finds -1,
    /// shows resend, hides verify and returns false.
    /// </summary>
    private bool SetTimeNotice()
    {
        if (SecondCountDown < 0)
        {
            IsVisibleButtonResend = true;
            IsVisibleButtonVerifyCode = false;
            return false;
        }
        else
        {
            IsVisibleButtonResend = false;
            IsVisibleButtonVerifyCode = true;
            TimeNotice = String.Format(_resourceManager.GetValue("FORGOTPASSWORD_MESSAGE_SENDOTP_TIMENOTICE"), SecondCountDown);
            SecondCountDown--;
            return true;
        }
    }

    /// <summary>
    /// A count of zero or less, such as a missing or 0 value from the caller, is replaced by
    /// MobileSettingHelper.AuthenticationSecond. The notice is written at once, so the full count
    /// shows before the first tick. Each call then starts another timer.
    /// </summary>
    private void SetValueTimeCountDown()
    {
        if (SecondCountDown <= 0)
        {
            SecondCountDown = MobileSettingHelper.AuthenticationSecond;
        }
        TimeNotice = String.Format(_resourceManager.GetValue("FORGOTPASSWORD_MESSAGE_SENDOTP_TIMENOTICE"), SecondCountDown);
        IsVisibleButtonResend = false;
        IsVisibleButtonVerifyCode = true;
        StartCountdownAsync();
    }

    [RelayCommand]
    private void ResendOTP()
    {
        SafeExecute(async () =>
        {

            using var hudService = new HUDService();

            // A resend happens only once the countdown is at 0 or below; earlier presses send no
            // request.
            if (SecondCountDown <= 0)
            {
                var request = new VerifyUserRequest()
                {
                    PhoneNumber = PhoneNumber,
                    UserName = UserName,
                    AppID = App.AppType
                };
                var response = await _authenticationService.SendVerifyCode(request);
                if (response.data.StateRegister == StatusRegisterSMS.Success)
                {
                    // Success is also reported through ShowMessageError. The service's countdown
                    // then goes through SetValueTimeCountDown, so a 0 from the service falls back
                    // to the setting.
                    _displayMessage.ShowMessageError(_resourceManager.GetValue("FORGOTPASSWORD_MESSAGE_SENDOTP_SUCCESS"),5);
                    SecondCountDown = response.data.SecondCountDown;
                    SetValueTimeCountDown();
                }
                else
                {
                    // The state is compared as a raw integer. Each listed value has its own
                    // message key, and any other failure value gets the default message.
                    switch ((int)response.data.StateRegister)
                    {
                        case -2:
                            _displayMessage.ShowMessageError(_resourceManager.GetValue("FORGOTPASSWORD_MESSAGE_OVERCOUNTONEDAY"),5);
                            break;
                        case -1:
                            _displayMessage.ShowMessageError(_resourceManager.GetValue("FORGOTPASSWORD_MESSAGE_WASREGISTERSUCCESS"),5);

                            break;
                        case 2:
                            _displayMessage.ShowMessageError(_resourceManager.GetValue("FORGOTPASSWORD_MESSAGE_ERRORSENDSMS"),5);

                            break;
                        case 3:
                            _displayMessage.ShowMessageError(_resourceManager.GetValue("FORGOTPASSWORD_MESSAGE_ERRORLOGSMS"),5);

                            break;
                        default:
                            _displayMessage.ShowMessageError(_resourceManager.GetValue("FORGOTPASSWORD_MESSAGE_DEFAULTERROR"),5);

                            break;
                    }
                }
            }
        });
    }
}
