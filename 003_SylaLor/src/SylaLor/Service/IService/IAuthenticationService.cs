/*
 * Declares a Refit client for the login, password, one-time-code and logout endpoints. Refit
 * builds the implementation: each [Body] argument becomes the serialized request body, and each
 * plain GET argument becomes a query-string value. Every call returns the server's reply wrapped
 * in ResponseBase.
 */
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService;

public interface IAuthenticationService
{
    [Post("/api/v1/authentication/login")]
    Task<ResponseBase<LoginResponse>> Login([Body] LoginRequest request);
    
    /// <summary>
    /// Neither argument appears in the route, so Refit appends both as query parameters named
    /// userName and phoneNumber.
    /// </summary>
    [Get("/api/v2/authentication/validatephonebyuser")]
    Task<ResponseBase<ValidateAccountResponse>> CheckUserExists(string userName, string phoneNumber);
    
    [Post("/api/v1/otp/sendverifycode")]
    Task<ResponseBase<VerifyUserResponse>> SendVerifyCode([Body] VerifyUserRequest request);
    
    [Post("/api/v1/otp/checkverifycode")]
    Task<ResponseBase<StateVerifyCode>> CheckVerifyCode([Body] VerifyCodeRequest request);

    [Post("/api/v1/authentication/changepassword")]
    Task<ResponseBase<bool>> ChangePassword([Body] ChangePasswordRequest request);

    [Post("/api/v1/authentication/changepasswordforget")]
    Task<ResponseBase<bool>> ChangeForgotPassword([Body] ChangePasswordForgotRequest request);
    
    [Post("/api/v1/authentication/keepoldpassword")]
    Task<ResponseBase<bool>> KeepOldPassword([Body] KeepOldPasswordRequest request);
    
    /// <summary>
    /// Unlike the other routes, this path has no /api prefix. It is still resolved against the base
    /// address the client is created with.
    /// </summary>
    [Post("/recaptcha/api/siteverify")]
    Task<ResponseBase<VerifyCaptchaResponse>> VerifyCAPTCHAToken([Body] VerifyCaptchaRequest request);
    
    [Post("/api/v1/otp/verifyphonenumberotp")]
    Task<ResponseBase<bool>> CheckVerifyUser([Body] VerifyMultiUserRequest request);
    
    [Post("/api/v2/otp/getotpzalo")]
    Task<ResponseBase<OtpResultResponse>> GetOTP([Body] VerifyOtpZaloRequest request);
    
    [Post("/api/v1/otp/verifyotp")]
    Task<ResponseBase<ResultVerifyOtp>> CheckVehicleOtpSms([Body] VerifyOtpRequest request);
    
    /// <summary>
    /// The username is sent as a query-string value on a GET, and the server's bool reply comes
    /// back in ResponseBase.
    /// </summary>
    [Get("/api/v1/authentication/logout")]
    Task<ResponseBase<bool>> SendLogoutDevice(string username);
}
