/*
 * Fronts the authentication interface by handing each operation to a client of the same interface
 * that RestServiceFactory creates in the constructor. The operations are login, account existence
 * check, verification-code send and check, password changes, captcha and OTP checks, and device
 * logout. Results come back exactly as the client returns them, so success or failure is read from
 * the ResponseBase and from any exception the client throws. The class keeps no login or token
 * state of its own, so in multi-step flows such as sending and then checking a code, the caller
 * must make the calls in order.
 */
using PelleNix.Service;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Refit;

namespace SylaLor.Service.Service
{
    public class AuthenticationService : IAuthenticationService
    {
        private readonly IAuthenticationService _authenticationService;

        public AuthenticationService()
        {
            _authenticationService = RestServiceFactory.CreateService<IAuthenticationService>();
        }

        public async Task<ResponseBase<LoginResponse>> Login(LoginRequest request)
        {
            return await _authenticationService.Login(request);
        }

        /// <summary>
        /// Both values are forwarded as given, so the client receives a null or empty one
        /// unchanged.
        /// </summary>
        public async Task<ResponseBase<ValidateAccountResponse>> CheckUserExists(string userName, string phoneNumber)
        {
            return await _authenticationService.CheckUserExists(userName, phoneNumber);
        }

        public async Task<ResponseBase<VerifyUserResponse>> SendVerifyCode(VerifyUserRequest request)
        {
            return await _authenticationService.SendVerifyCode(request);
        }

        public async Task<ResponseBase<StateVerifyCode>> CheckVerifyCode(VerifyCodeRequest request)
        {
            return await _authenticationService.CheckVerifyCode(request);
        }

        public async Task<ResponseBase<bool>> ChangePassword(ChangePasswordRequest request)
        {
            return await _authenticationService.ChangePassword(request);
        }

        public async Task<ResponseBase<bool>> ChangeForgotPassword(ChangePasswordForgotRequest request)
        {
            return await _authenticationService.ChangeForgotPassword(request);
        }

        public async Task<ResponseBase<bool>> KeepOldPassword(KeepOldPasswordRequest request)
        {
            return await _authenticationService.KeepOldPassword(request);
        }

        public async Task<ResponseBase<VerifyCaptchaResponse>> VerifyCAPTCHAToken(VerifyCaptchaRequest request)
        {
            return await _authenticationService.VerifyCAPTCHAToken(request);
        }

        public async Task<ResponseBase<bool>> CheckVerifyUser(VerifyMultiUserRequest request)
        {
            return await _authenticationService.CheckVerifyUser(request);
        }

        public async Task<ResponseBase<OtpResultResponse>> GetOTP(VerifyOtpZaloRequest request)
        {
            return await _authenticationService.GetOTP(request);    
        }

        public async Task<ResponseBase<ResultVerifyOtp>> CheckVehicleOtpSms(VerifyOtpRequest request)
        {
            return await _authenticationService.CheckVehicleOtpSms(request);
        }
        /// <summary>
        /// The Query attribute on this implementation does not alter the forwarded call; the
        /// username is passed straight to the client.
        /// </summary>
        public async Task<ResponseBase<bool>> SendLogoutDevice([Query] string username)
        {
            return await _authenticationService.SendLogoutDevice(username);
        }
    }
}
