/*
 * Drives the first step of password recovery, which checks a user name and phone number and then
 * requests a verification code. SendInfo validates the model and calls CheckUserExists. If the
 * user exists, SendOTP calls SendVerifyCode and then navigates to VerifyCodeForgotPasswordPage
 * with the trimmed inputs, the strength value and the countdown. If the user is not found, a
 * dialog offers to dial the hotline. If sending the code fails, a localized error message is
 * shown.
 */
using PelleNix.Core.Interfaces;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Service.IService;
using System.Threading.Tasks;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using CommunityToolkit.Mvvm.ComponentModel;
using SylaLor.Core.Helper;

namespace SylaLor.Core.Features
{
	public partial class VerifyUserForgotPasswordViewModel(ViewModelBaseServices baseServices, IAuthenticationService authenticationService, ILocalizationResourceManager resourceManager) : GpsViewModelBase(baseServices)
	{
		private readonly IAuthenticationService _authenticationService = authenticationService;

		private readonly ILocalizationResourceManager _resourceManager = resourceManager;

		[ObservableProperty]
		private VerifyUserForgotPasswordModel verifyUserFotgotPassword = new();

		private bool Validate()
		{
			// Nothing is sent to the service unless every property of the model passes its
			// validator.
			return VerifyUserFotgotPassword.Validator.ValidateProperties();
		}

		[RelayCommand]
		private void SendInfo()
		{
			SafeExecute(async () =>
			{
				if (Validate())
				{
					// The using declaration disposes the HUD at the end of the enclosing if block,
					// after both awaited service calls have finished.
					using var hub = new HUDService("");
					// Both inputs are trimmed here and again in SendOTP, so the existence check
					// and the code request send identical values.
					var responseExit = await _authenticationService.CheckUserExists(VerifyUserFotgotPassword.UserName.Trim(), VerifyUserFotgotPassword.PhoneNumber.Trim());
					if (responseExit.data.IsSuccess)
					{
						// ValidateStrength from the existence check is not used here; it is only
						// forwarded to the next page.
						await SendOTP(responseExit.data.ValidateStrength);
					}
					else
					{
						// The dialog runs through RunOnUIThread. The dialer opens only if the user
						// confirms and the hotline setting is non-empty.
						_platformService.RunOnUIThread(async () =>
						{
							if (await _dialogpopup.ShowConfirmationDialogAsync(_resourceManager.GetValue("COMMON_LABEL_NOTIFICATION"), _resourceManager.GetValue("FORGOTPASSWORD_MESSAGE_CONTACT"), _resourceManager.GetValue("COMMON_LABEL_CONTACT")))
							{
								if (!string.IsNullOrEmpty(MobileSettingHelper.HotlineGps))
								{
									Microsoft.Maui.ApplicationModel.Communication.PhoneDialer.Open(MobileSettingHelper.HotlineGps);
								}
							}
						});
					}
				}
			});
		}

		private async Task SendOTP(ValidateStrength validateStrength)
		{
			var request = new VerifyUserRequest()
			{
				PhoneNumber = VerifyUserFotgotPassword.PhoneNumber.Trim(),
				UserName = VerifyUserFotgotPassword.UserName.Trim(),
				AppID = PelleNix.Core.App.AppType
			};

			var response = await _authenticationService.SendVerifyCode(request);
			// Only the Sent state navigates onward; every other state falls through to an error
			// message.
			if (response.data.StateRegister == StatusRegisterSMS.Sent)
			{
				NavigationParameters parametersForward = new()
				{
					{"PhoneNumber", VerifyUserFotgotPassword.PhoneNumber.Trim()},
					{"UserName",VerifyUserFotgotPassword.UserName.Trim()},
					{"ValidateStrength",validateStrength},
					{"SecondCountDown",response.data.SecondCountDown}
				};
				await _navigationService.NavigateAsync("VerifyCodeForgotPasswordPage", parametersForward, false, true);
			}
			else
			{
				// The default message stays for any state not named in the switch below.
				var stateString = _resourceManager.GetValue("FORGOTPASSWORD_MESSAGE_DEFAULTERROR");
				switch (response.data.StateRegister)
				{
					case StatusRegisterSMS.LogAPIFail:
						stateString = _resourceManager.GetValue("FORGOTPASSWORD_MESSAGE_ERRORLOGSMS");
						break;
					case StatusRegisterSMS.SendAPIFail:
						stateString = _resourceManager.GetValue("FORGOTPASSWORD_MESSAGE_ERRORSENDSMS");
						break;
					case StatusRegisterSMS.OvercountOneDay:
						stateString = _resourceManager.GetValue("FORGOTPASSWORD_MESSAGE_OVERCOUNTONEDAY");
						break;
					case StatusRegisterSMS.WasRegister:
						stateString = _resourceManager.GetValue("FORGOTPASSWORD_MESSAGE_WASREGISTERSUCCESS");
						break;
					default:
						break;
				}
				_displayMessage.ShowMessageError(stateString, 5);
			}
		}
	}
}
