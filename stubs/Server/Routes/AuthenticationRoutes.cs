/*
 * Any token that is not blank passes the captcha route here, whereas the reCAPTCHA siteverify
 * service checks the token against the site's secret key and reports failure for a forged, expired
 * or already used one.
 */
using Microsoft.AspNetCore.Mvc;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Server.Routes;

/// <summary>
/// IAuthenticationService: signing in, the two-factor OTP, password recovery and change.
/// </summary>
public static class AuthenticationRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        app.MapPost("/api/v1/authentication/login", (LoginRequest request) =>
        {
            var user = store.Users.FirstOrDefault(u => string.Equals(u.UserName, request.UserName, StringComparison.OrdinalIgnoreCase) && u.Password == request.Password);
            if (user is null) return Api.Fail<LoginResponse>(401);
            var session = new Session { Token = Guid.NewGuid().ToString("N"), User = user, AwaitingOtp = user.IsTwoFactor };
            store.Sessions[session.Token] = session;
            var company = store.Companies.First(c => c.Id == user.CompanyId);
            return Api.Ok(new LoginResponse
            {
                UserId = user.Id, UserName = user.UserName, FullName = user.FullName, PhoneNumber = user.PhoneNumber,
                CompanyId = company.Id, XNCode = company.XNCode, CompanyType = company.CompanyType, UserType = user.UserType,
                Permissions = user.Permissions, TimeServer = DateTime.Now, SessionID = session.Token, IsTwoFactor = user.IsTwoFactor,
            });
        });

        app.MapGet("/api/v2/authentication/validatephonebyuser", (string userName, string phoneNumber) =>
        {
            var user = store.FindUser(userName);
            return Api.Ok(new ValidateAccountResponse
            {
                IsSuccess = user is not null && user.PhoneNumber == phoneNumber,
                ValidateStrength = user?.IsSupport == true ? ValidateStrength.AllowUniqueCharacter : ValidateStrength.Standard,
            });
        });

        app.MapPost("/api/v1/otp/sendverifycode", (VerifyUserRequest request) =>
        {
            var user = store.FindUser(request.UserName);
            if (user is null || user.PhoneNumber != request.PhoneNumber) return Api.Ok(new VerifyUserResponse { StateRegister = StatusRegisterSMS.SendAPIFail });
            // A code sent in the last minute is not sent again: the answer gives the wait left.
            if (store.SentCodes.TryGetValue(request.PhoneNumber, out var sent) && sent.Expires > DateTime.Now.AddMinutes(2))
            {
                return Api.Ok(new VerifyUserResponse { StateRegister = StatusRegisterSMS.Sent, SecondCountDown = (int)(sent.Expires - DateTime.Now.AddMinutes(2)).TotalSeconds });
            }
            var today = (request.PhoneNumber, DateTime.Today);
            if (store.Sends.GetValueOrDefault(today) >= Store.SendsPerDay) return Api.Ok(new VerifyUserResponse { StateRegister = StatusRegisterSMS.OvercountOneDay });
            store.SendCode(request.PhoneNumber, user.UserName);
            store.Sends[today] = store.Sends.GetValueOrDefault(today) + 1;
            return Api.Ok(new VerifyUserResponse { StateRegister = StatusRegisterSMS.Sent, SecondCountDown = 60 });
        });

        app.MapPost("/api/v1/otp/checkverifycode", (VerifyCodeRequest request) => Api.Ok(store.CheckCode(request.PhoneNumber, request.VerifyCode)));

        app.MapPost("/api/v1/otp/verifyphonenumberotp", (VerifyMultiUserRequest request) =>
        {
            var user = store.FindUser(request.UserName);
            return Api.Ok(user is not null && user.PhoneNumber == request.PhoneNumber && store.CheckCode(request.PhoneNumber, request.VerifyCode) == StateVerifyCode.Success);
        });

        app.MapPost("/api/v2/otp/getotpzalo", (VerifyOtpZaloRequest request) =>
        {
            var user = store.FindUser(request.UserName);
            if (user is null || user.PhoneNumber != request.TargetNumber) return Api.Ok(new OtpResultResponse { OTP = string.Empty });
            return Api.Ok(new OtpResultResponse { OTP = store.SendCode(user.PhoneNumber, user.UserName) });
        });

        // The OTP of a two-factor sign-in: once it passes, the user's waiting sessions open.
        app.MapPost("/api/v1/otp/verifyotp", (VerifyOtpRequest request) =>
        {
            var user = store.FindUser(request.UserName);
            if (user is null) return Api.Ok(ResultVerifyOtp.Wrong);
            var state = store.CheckCode(user.PhoneNumber, request.OTP);
            if (state != StateVerifyCode.Success) return Api.Ok(state == StateVerifyCode.Expired ? ResultVerifyOtp.Expired : ResultVerifyOtp.Wrong);
            foreach (var session in store.Sessions.Values.Where(s => s.User == user)) session.AwaitingOtp = false;
            return Api.Ok(ResultVerifyOtp.Success);
        });

        // A new password for a user whose recovery code was checked in the last 10 minutes.
        app.MapPost("/api/v1/authentication/changepasswordforget", (ChangePasswordForgotRequest request) =>
        {
            var user = store.FindUser(request.UserName);
            if (user is null || !store.CodeChecked.TryGetValue(user.UserName, out var at) || at < DateTime.Now.AddMinutes(-10) || string.IsNullOrEmpty(request.NewPassword))
            {
                return Api.Ok(false);
            }
            store.CodeChecked.Remove(user.UserName);
            user.Password = request.NewPassword;
            return Api.Ok(true);
        });

        app.MapPost("/api/v1/authentication/changepassword", (ChangePasswordRequest request, HttpContext context) =>
        {
            var user = Api.User(context, store);
            if (user.Password != request.OldPassword || string.IsNullOrEmpty(request.NewPassword) || request.NewPassword == request.OldPassword) return Api.Ok(false);
            user.Password = request.NewPassword;
            return Api.Ok(true);
        });

        // The user chose to keep a password the server calls weak: nothing changes, and the answer
        // says whether the user is the one signed in.
        app.MapPost("/api/v1/authentication/keepoldpassword", (KeepOldPasswordRequest request, HttpContext context) =>
            Api.Ok(string.Equals(Api.User(context, store).UserName, request.UserName, StringComparison.OrdinalIgnoreCase)));

        // The captcha token the device's check produced; an empty one fails.
        app.MapPost("/recaptcha/api/siteverify", (VerifyCaptchaRequest request) => Api.Ok(new VerifyCaptchaResponse { Success = !string.IsNullOrWhiteSpace(request.Response) }));

        app.MapGet("/api/v1/authentication/logout", ([FromQuery] string username, HttpContext context) =>
        {
            var ended = store.Sessions.Values.Where(s => string.Equals(s.User.UserName, username, StringComparison.OrdinalIgnoreCase)).ToList();
            foreach (var session in ended) store.Sessions.TryRemove(session.Token, out _);
            return Api.Ok(ended.Count > 0);
        });
    }
}
