/*
 * Turns calls on the authentication service interface into HTTP requests. Each method puts its
 * arguments in an object array and asks requestBuilder for a request function, keyed by the
 * interface method's name and a parameter-type array. It runs that function with Client, then
 * casts and awaits the task it returns. The static Type[] arrays at the end are those keys, so
 * each method's array must list the same types, in the same order, as its own signature. The
 * methods share no state except Client and requestBuilder, so they can be called in any order.
 */
namespace Refit.Implementation
{
    using global::System;
    using global::System.Net;
    using global::System.Net.Http;
    using global::System.Collections.Generic;
    using global::System.Threading.Tasks;

    /// <inheritdoc />
    internal static partial class Generated
    {
        partial class SylaLorServiceIServiceIAuthenticationService
            : global::SylaLor.Service.IService.IAuthenticationService
        {
            
            /// <inheritdoc />
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.IAuthenticationService.KeepOldPassword(global::SylaLor.Entities.RequestEntity.KeepOldPasswordRequest request)
            {
                // The array holds the call's arguments in the order the interface signature lists
                // its parameters. With one parameter it has a single element, here the request
                // object.
                var ______arguments = new object[] { request };
                // Refit's request builder finds the interface method named KeepOldPassword whose
                // parameter types match ______typeParameters17, which is { KeepOldPasswordRequest
                // }. It returns a function that builds the HTTP request from that method's
                // declaration, sends it and deserializes the reply. This lookup runs again on
                // every call.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("KeepOldPassword", ______typeParameters17);
                // The function returns a plain object, so the cast must name exactly the Task type
                // the interface declares, or it throws InvalidCastException. ConfigureAwait(false)
                // keeps the continuation from being posted back to the caller's synchronization
                // context.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            
            /// <inheritdoc />
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.VerifyCaptchaResponse>> global::SylaLor.Service.IService.IAuthenticationService.VerifyCAPTCHAToken(global::SylaLor.Entities.RequestEntity.VerifyCaptchaRequest request)
            {
                // Same shape as KeepOldPassword: the single VerifyCaptchaRequest becomes the only
                // argument.
                var ______arguments = new object[] { request };
                // ______typeParameters18 holds { VerifyCaptchaRequest }, which matches this
                // signature, so the lookup resolves to VerifyCAPTCHAToken.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("VerifyCAPTCHAToken", ______typeParameters18);
                // The awaited value is the deserialized ResponseBase<VerifyCaptchaResponse>. There
                // is no try/catch, so any exception from sending or deserializing reaches the
                // caller unchanged.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.VerifyCaptchaResponse>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            
            /// <inheritdoc />
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.IAuthenticationService.CheckVerifyUser(global::SylaLor.Entities.RequestEntity.VerifyMultiUserRequest request)
            {
                var ______arguments = new object[] { request };
                // The string "CheckVerifyUser" is the lookup key, so it must stay identical to the
                // interface member's name. ______typeParameters19, { VerifyMultiUserRequest },
                // narrows the match to that overload.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("CheckVerifyUser", ______typeParameters19);
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            
            /// <inheritdoc />
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.OtpResultResponse>> global::SylaLor.Service.IService.IAuthenticationService.GetOTP(global::SylaLor.Entities.RequestEntity.VerifyOtpZaloRequest request)
            {
                var ______arguments = new object[] { request };
                // Keyed by ______typeParameters20, { VerifyOtpZaloRequest }.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetOTP", ______typeParameters20);
                // The cast here is to ResponseBase<OtpResultResponse>, not ResponseBase<bool>. A
                // body copied from a bool-returning method without changing the cast still
                // compiles but fails at runtime.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.OtpResultResponse>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            
            /// <inheritdoc />
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.Enums.ResultVerifyOtp>> global::SylaLor.Service.IService.IAuthenticationService.CheckVehicleOtpSms(global::SylaLor.Entities.RequestEntity.VerifyOtpRequest request)
            {
                var ______arguments = new object[] { request };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("CheckVehicleOtpSms", ______typeParameters21);
                // The payload type ResultVerifyOtp sits in the Enums namespace, so the reply is
                // deserialized into that type inside ResponseBase.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.Enums.ResultVerifyOtp>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            
            /// <inheritdoc />
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.IAuthenticationService.SendLogoutDevice(string username)
            {
                // This is the only method here whose parameter is a plain string. The username
                // itself goes into the array, and a null username goes in as a null element.
                var ______arguments = new object[] { username };
                // ______typeParameters22 is { string }, matching SendLogoutDevice's single string
                // parameter.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("SendLogoutDevice", ______typeParameters22);
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            
            /// <summary>
            /// These arrays are static readonly, so they are built once when the type is
            /// initialized and shared by every instance and call. readonly protects the field, not
            /// the array contents, so writing into an array would change the key for every call.
            /// </summary>
            private static readonly Type[] ______typeParameters = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.LoginRequest) };
            private static readonly Type[] ______typeParameters0 = new Type[] { typeof(String), typeof(String) };
            private static readonly Type[] ______typeParameters1 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.VerifyUserRequest) };
            private static readonly Type[] ______typeParameters2 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.VerifyCodeRequest) };
            private static readonly Type[] ______typeParameters3 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.ChangePasswordRequest) };
            private static readonly Type[] ______typeParameters4 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.ChangePasswordForgotRequest) };
            private static readonly Type[] ______typeParameters5 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.KeepOldPasswordRequest) };
            private static readonly Type[] ______typeParameters6 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.VerifyCaptchaRequest) };
            private static readonly Type[] ______typeParameters7 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.VerifyMultiUserRequest) };
            private static readonly Type[] ______typeParameters8 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.VerifyOtpZaloRequest) };
            private static readonly Type[] ______typeParameters9 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.VerifyOtpRequest) };
            private static readonly Type[] ______typeParameters10 = new Type[] { typeof(string) };
            private static readonly Type[] ______typeParameters11 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.LoginRequest) };
            private static readonly Type[] ______typeParameters12 = new Type[] { typeof(String), typeof(String) };
            private static readonly Type[] ______typeParameters13 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.VerifyUserRequest) };
            private static readonly Type[] ______typeParameters14 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.VerifyCodeRequest) };
            private static readonly Type[] ______typeParameters15 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.ChangePasswordRequest) };
            private static readonly Type[] ______typeParameters16 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.ChangePasswordForgotRequest) };
            /// <summary>
            /// ______typeParameters17 through ______typeParameters22 are the keys the methods above
            /// pass. Each one's types and order must mirror its method's parameters; for example,
            /// 17 is { KeepOldPasswordRequest } for KeepOldPassword(KeepOldPasswordRequest).
            /// </summary>
            private static readonly Type[] ______typeParameters17 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.KeepOldPasswordRequest) };
            private static readonly Type[] ______typeParameters18 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.VerifyCaptchaRequest) };
            private static readonly Type[] ______typeParameters19 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.VerifyMultiUserRequest) };
            private static readonly Type[] ______typeParameters20 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.VerifyOtpZaloRequest) };
            private static readonly Type[] ______typeParameters21 = new Type[] { typeof(global::SylaLor.Entities.RequestEntity.VerifyOtpRequest) };
            /// <summary>
            /// typeof(string) and typeof(String) name the same System.String type, so this array
            /// and ______typeParameters10 describe the same single-string signature.
            /// </summary>
            private static readonly Type[] ______typeParameters22 = new Type[] { typeof(string) };
            

        }
    }
}
