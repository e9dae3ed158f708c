/*
 * Implements the IAlertPassengerService and IAlertService interfaces by handing every call to
 * Refit. Each method packs its parameters into an object array and asks the shared IRequestBuilder
 * for a request function, looked up by the method's name and a static array of parameter types. It
 * then runs that function with the stored HttpClient and casts the returned object to the task
 * type it awaits. The client and builder are set once per instance by the constructor and never
 * change, so calls share no other state. Every operation is written twice, once public and once as
 * an explicit interface implementation. Both copies take this same path.
 */
#pragma warning disable
namespace Refit.Implementation
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Diagnostics;
    using global::System.Net.Http;
    using global::System.Reflection;
    using global::System.Runtime.CompilerServices;
    using global::System.Threading.Tasks;
    using global::SylaLor.Entities.RequestEntity;
    using global::SylaLor.Entities.ResponseEntity;

    [Obfuscation(Exclude = true)]
    static partial class Generated
    {
        /// <summary>
        /// The runtime calls this empty method once when the module loads, and its
        /// DynamicDependency on Generated keeps every member of this class, including the private
        /// nested clients, from being removed by trimming even though nothing constructs them
        /// directly in code; the two SuppressMessage entries silence trimming and AOT analyzer
        /// warnings for this method.
        /// </summary>
        [ModuleInitializer]
        [DynamicDependency(DynamicallyAccessedMemberTypes.All, typeof(Generated))]
        [SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Library consumer will get warning from library author already")]
        [SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "Library consumer will get warning from library author already")]
        public static void Initialize()
        {
        }

        /// <summary>
        /// Client for IAlertPassengerService with three operations, each differing only in method
        /// name, argument list and type array. Callers holding the object as the interface reach
        /// the explicit implementations further down, because an explicit implementation takes
        /// precedence over a public method of the same signature when the interface is mapped; the
        /// public copies run only when called on this private class type.
        /// </summary>
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::SylaLor.ServiceRefitInternalGenerated.Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private class SylaLorServiceIServiceIAlertPassengerService : global::SylaLor.Service.IService.IAlertPassengerService
        {
            /// <summary>
            /// Refit builder that turns a method name plus parameter types into a callable request
            /// function; assigned only in the constructor.
            /// </summary>
            private readonly global::Refit.IRequestBuilder requestBuilder;

            /// <summary>
            /// Passed as the first argument to every request function, so all calls from this
            /// instance share one HttpClient and its configuration.
            /// </summary>
            public HttpClient Client { get; }

            /// <summary>
            /// Stores both dependencies without checking them, so a null builder is noticed only
            /// later, as a NullReferenceException on the first method call rather than here.
            /// </summary>
            public SylaLorServiceIServiceIAlertPassengerService(HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                // Assigned through the get-only property, which can be set only in the
                // constructor.
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            public async Task<ResponseBase<int>> GetCountAlertPassenger(GetCountAlertPassengerRequest request)
            {
                // The argument order must match the order of types in ______typeParameters, since
                // the request function reads arguments by position.
                var arguments = new object[] { request };
                // The name and type array together select the interface method whose attributes
                // describe the request; the trailing null means no generic type arguments, as none
                // of these methods is generic. The lookup runs again on every call, because its
                // result is not kept in a field.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCountAlertPassenger", ______typeParameters, null);
                // The request function returns object, so this cast must name exactly the declared
                // task type or it throws InvalidCastException; ConfigureAwait(false) lets the rest
                // of the method resume on any thread instead of the caller's synchronization
                // context.
                return await ((Task<ResponseBase<int>>)func(Client, arguments)).ConfigureAwait(false);
            }

            public async Task<ResponseBase<List<AlertPassengerResponse>>> GetListAlertPassenger(GetListAlertPassengerRequest request)
            {
                // One reference argument; a null request is stored as-is in the array and handed
                // to the request function unchanged.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetListAlertPassenger", ______typeParameters0, null);
                return await ((Task<ResponseBase<List<AlertPassengerResponse>>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Three positional values go to the request function here, so their order is fixed by
            /// ______typeParameters1.
            /// </summary>
            public async Task<ResponseBase<AlertPassengerResponse>> GetDetailAlertPassenger(int alertDetailID, int companyID, int? xNCode)
            {
                // alertDetailID and companyID are boxed ints; xNCode is a nullable int, so with no
                // value the third slot holds null, and with value 5 it holds a boxed int 5.
                var arguments = new object[] { alertDetailID, companyID, xNCode };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetDetailAlertPassenger", ______typeParameters1, null);
                return await ((Task<ResponseBase<AlertPassengerResponse>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Explicit implementation used when the object is typed as IAlertPassengerService; it
            /// follows the same steps as the public method but looks up the method with
            /// ______typeParameters2, which lists the same single type.
            /// </summary>
            async Task<ResponseBase<int>> global::SylaLor.Service.IService.IAlertPassengerService.GetCountAlertPassenger(GetCountAlertPassengerRequest request)
            {
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCountAlertPassenger", ______typeParameters2, null);
                return await ((Task<ResponseBase<int>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-only copy of GetListAlertPassenger; the cast below must match the same
            /// List-based task type as the public version.
            /// </summary>
            async Task<ResponseBase<List<AlertPassengerResponse>>> global::SylaLor.Service.IService.IAlertPassengerService.GetListAlertPassenger(GetListAlertPassengerRequest request)
            {
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetListAlertPassenger", ______typeParameters3, null);
                return await ((Task<ResponseBase<List<AlertPassengerResponse>>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface-only copy of GetDetailAlertPassenger; a null xNCode travels through the
            /// array exactly as in the public copy.
            /// </summary>
            async Task<ResponseBase<AlertPassengerResponse>> global::SylaLor.Service.IService.IAlertPassengerService.GetDetailAlertPassenger(int alertDetailID, int companyID, int? xNCode)
            {
                var arguments = new object[] { alertDetailID, companyID, xNCode };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetDetailAlertPassenger", ______typeParameters4, null);
                return await ((Task<ResponseBase<AlertPassengerResponse>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// One type array per method body, in the order that body packs its arguments; static
            /// readonly, so each is built once for the class and shared by all instances.
            /// </summary>
            private static readonly Type[] ______typeParameters = new Type[] { typeof(GetCountAlertPassengerRequest) };
            private static readonly Type[] ______typeParameters0 = new Type[] { typeof(GetListAlertPassengerRequest) };
            /// <summary>
            /// Lists int, int, int? for alertDetailID, companyID and xNCode; changing any entry
            /// would stop the lookup from matching GetDetailAlertPassenger.
            /// </summary>
            private static readonly Type[] ______typeParameters1 = new Type[] { typeof(int), typeof(int), typeof(int?) };
            private static readonly Type[] ______typeParameters2 = new Type[] { typeof(GetCountAlertPassengerRequest) };
            private static readonly Type[] ______typeParameters3 = new Type[] { typeof(GetListAlertPassengerRequest) };
            /// <summary>
            /// Same content as ______typeParameters1, used by the explicit GetDetailAlertPassenger
            /// so both copies resolve to the same method.
            /// </summary>
            private static readonly Type[] ______typeParameters4 = new Type[] { typeof(int), typeof(int), typeof(int?) };
        }

        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::SylaLor.ServiceRefitInternalGenerated.Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private partial class SylaLorServiceIServiceIAlertService : global::SylaLor.Service.IService.IAlertService
        {
            /// <summary>
            /// Refit builder for the alert client, assigned once by the constructor and used by all
            /// thirty method bodies below.
            /// </summary>
            private readonly global::Refit.IRequestBuilder requestBuilder;

            /// <summary>
            /// Shared by every request this instance sends, as the first argument to each request
            /// function.
            /// </summary>
            public HttpClient Client { get; }

            /// <summary>
            /// Like the passenger client, stores its dependencies unchecked; problems appear only
            /// on the first call.
            /// </summary>
            public SylaLorServiceIServiceIAlertService(HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            public async Task<ResponseBase<List<AlertTypeResponse>>> GetAlertTypeAsync(int CompanyID)
            {
                // CompanyID is boxed into a one-element array, matching a type array that must
                // list just int.
                var arguments = new object[] { CompanyID };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAlertTypeAsync", ______typeParameters, null);
                return await ((Task<ResponseBase<List<AlertTypeResponse>>>)func(Client, arguments)).ConfigureAwait(false);
            }

            public async Task<ResponseBase<List<AlertTypeResponse>>> GetAlertTypeByUserIDAsync(int CompanyID, Guid UserID)
            {
                // CompanyID comes first and the Guid UserID second; both are value types and are
                // boxed into the array.
                var arguments = new object[] { CompanyID, UserID };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAlertTypeByUserIDAsync", ______typeParameters0, null);
                return await ((Task<ResponseBase<List<AlertTypeResponse>>>)func(Client, arguments)).ConfigureAwait(false);
            }

            public async Task<ResponseBase<int>> GetCountAlert(GetCountAlertByUserIDRequest request)
            {
                // The request object goes in unchanged; the result task is cast to
                // ResponseBase<int>.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCountAlert", ______typeParameters1, null);
                return await ((Task<ResponseBase<int>>)func(Client, arguments)).ConfigureAwait(false);
            }

            public async Task<ResponseBase<List<AlertOnlineDetailResponse>>> GetListAlertOnlineAsync(AlertGetRequest request)
            {
                // Same shape as GetCountAlert, but the cast below expects a list of
                // AlertOnlineDetailResponse.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetListAlertOnlineAsync", ______typeParameters2, null);
                return await ((Task<ResponseBase<List<AlertOnlineDetailResponse>>>)func(Client, arguments)).ConfigureAwait(false);
            }

            public async Task<ResponseBase<bool>> HandleAlertAsync(StatusAlertModelRequest request)
            {
                // Result is a ResponseBase<bool>; the cast must match that type exactly.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("HandleAlertAsync", ______typeParameters3, null);
                return await ((Task<ResponseBase<bool>>)func(Client, arguments)).ConfigureAwait(false);
            }

            public async Task<ResponseBase<bool>> SendAlertSOS(AlertSOSRequest request)
            {
                // The request is passed through without inspection; any validation happens outside
                // this method.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("SendAlertSOS", ______typeParameters4, null);
                return await ((Task<ResponseBase<bool>>)func(Client, arguments)).ConfigureAwait(false);
            }

            public async Task<ResponseBase<AlertUserConfigurationsResponse>> GetAlertUserConfigurations(Guid userId)
            {
                // A single Guid argument, boxed; the result is one configuration object rather
                // than a list.
                var arguments = new object[] { userId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAlertUserConfigurations", ______typeParameters5, null);
                return await ((Task<ResponseBase<AlertUserConfigurationsResponse>>)func(Client, arguments)).ConfigureAwait(false);
            }

            public async Task<ResponseBase<List<AlertUserConfigurationsResponse>>> GetAllAlertUserConfigurations(Guid userId)
            {
                // Same argument as GetAlertUserConfigurations, but the cast expects a list, so the
                // two must not swap type arrays or method names.
                var arguments = new object[] { userId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAllAlertUserConfigurations", ______typeParameters6, null);
                return await ((Task<ResponseBase<List<AlertUserConfigurationsResponse>>>)func(Client, arguments)).ConfigureAwait(false);
            }

            public async Task<ResponseBase<AlertUserConfigurationUpdateResponse>> SendAlertUserConfig(AlertUserConfigurationsRequest request)
            {
                // The configuration request is sent and the reply is cast to
                // AlertUserConfigurationUpdateResponse.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("SendAlertUserConfig", ______typeParameters7, null);
                return await ((Task<ResponseBase<AlertUserConfigurationUpdateResponse>>)func(Client, arguments)).ConfigureAwait(false);
            }

            public async Task<ResponseBase<bool>> DeleteAlertUserConfig(DeleteAlertUserConfigurationRequest request)
            {
                // The deletion request is passed through, and the outcome comes back as a
                // ResponseBase<bool>.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteAlertUserConfig", ______typeParameters8, null);
                return await ((Task<ResponseBase<bool>>)func(Client, arguments)).ConfigureAwait(false);
            }

            public async Task<ResponseBase<AlertMaskResponse>> GetAlertMaskDetail(Guid userId)
            {
                // Takes a Guid like the configuration calls, but resolves a different method name
                // and result type.
                var arguments = new object[] { userId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAlertMaskDetail", ______typeParameters9, null);
                return await ((Task<ResponseBase<AlertMaskResponse>>)func(Client, arguments)).ConfigureAwait(false);
            }

            public async Task<ResponseBase<bool>> ReadAllAlertAsync(StatusAlertRequest request)
            {
                // Uses StatusAlertRequest, not the StatusAlertModelRequest of HandleAlertAsync, so
                // their type arrays differ.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("ReadAllAlertAsync", ______typeParameters10, null);
                return await ((Task<ResponseBase<bool>>)func(Client, arguments)).ConfigureAwait(false);
            }

            public async Task<ResponseBase<AlertOnlineDetailResponse>> GetAlertDetailFirebase(int companyID, string filterString, int XnCode)
            {
                // filterString is a reference type, so a null value sits in the middle slot as
                // null; companyID and XnCode are boxed ints on either side.
                var arguments = new object[] { companyID, filterString, XnCode };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAlertDetailFirebase", ______typeParameters11, null);
                return await ((Task<ResponseBase<AlertOnlineDetailResponse>>)func(Client, arguments)).ConfigureAwait(false);
            }

            public async Task<ResponseBase<AlertOnlineDetailResponse>> GetAlertDetail(int alertDetailID, int companyID, int XnCode)
            {
                // Three ints in a fixed order: alertDetailID, companyID, then XnCode; unlike the
                // passenger client, XnCode here is not nullable.
                var arguments = new object[] { alertDetailID, companyID, XnCode };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAlertDetail", ______typeParameters12, null);
                return await ((Task<ResponseBase<AlertOnlineDetailResponse>>)func(Client, arguments)).ConfigureAwait(false);
            }

            public async Task<ResponseBase<List<AlertOnlineDetailResponse>>> GetListAlertOnlineDriver(AlertOnlineDriverRequest request)
            {
                // Driver-specific list call; same request-in, list-out shape as
                // GetListAlertOnlineAsync with a different request type.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetListAlertOnlineDriver", ______typeParameters13, null);
                return await ((Task<ResponseBase<List<AlertOnlineDetailResponse>>>)func(Client, arguments)).ConfigureAwait(false);
            }

            public async Task<ResponseBase<int>> GetAlertCountDriver(AlertCountDriverRequest request)
            {
                // Driver-specific count; the cast expects ResponseBase<int>, as with
                // GetCountAlert.
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAlertCountDriver", ______typeParameters14, null);
                return await ((Task<ResponseBase<int>>)func(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// From here on, explicit implementations used when the object is typed as
            /// IAlertService; each mirrors a public method above with its own type array.
            /// </summary>
            async Task<ResponseBase<List<AlertTypeResponse>>> global::SylaLor.Service.IService.IAlertService.GetAlertTypeAsync(int CompanyID)
            {
                var arguments = new object[] { CompanyID };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAlertTypeAsync", ______typeParameters15, null);
                return await ((Task<ResponseBase<List<AlertTypeResponse>>>)func(Client, arguments)).ConfigureAwait(false);
            }

            async Task<ResponseBase<List<AlertTypeResponse>>> global::SylaLor.Service.IService.IAlertService.GetAlertTypeByUserIDAsync(int CompanyID, Guid UserID)
            {
                // Keeps the CompanyID then UserID order of the public copy, since
                // ______typeParameters16 must list the types in that order.
                var arguments = new object[] { CompanyID, UserID };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAlertTypeByUserIDAsync", ______typeParameters16, null);
                return await ((Task<ResponseBase<List<AlertTypeResponse>>>)func(Client, arguments)).ConfigureAwait(false);
            }

            async Task<ResponseBase<int>> global::SylaLor.Service.IService.IAlertService.GetCountAlert(GetCountAlertByUserIDRequest request)
            {
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetCountAlert", ______typeParameters17, null);
                return await ((Task<ResponseBase<int>>)func(Client, arguments)).ConfigureAwait(false);
            }

            async Task<ResponseBase<List<AlertOnlineDetailResponse>>> global::SylaLor.Service.IService.IAlertService.GetListAlertOnlineAsync(AlertGetRequest request)
            {
                var arguments = new object[] { request };
                // The interface copy of GetListAlertOnlineAsync; the same method name resolves the
                // same interface method.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetListAlertOnlineAsync", ______typeParameters18, null);
                return await ((Task<ResponseBase<List<AlertOnlineDetailResponse>>>)func(Client, arguments)).ConfigureAwait(false);
            }

            async Task<ResponseBase<bool>> global::SylaLor.Service.IService.IAlertService.HandleAlertAsync(StatusAlertModelRequest request)
            {
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("HandleAlertAsync", ______typeParameters19, null);
                return await ((Task<ResponseBase<bool>>)func(Client, arguments)).ConfigureAwait(false);
            }

            async Task<ResponseBase<bool>> global::SylaLor.Service.IService.IAlertService.SendAlertSOS(AlertSOSRequest request)
            {
                var arguments = new object[] { request };
                // An SOS request through the interface takes the same path as the public
                // SendAlertSOS.
                var func = requestBuilder.BuildRestResultFuncForMethod("SendAlertSOS", ______typeParameters20, null);
                return await ((Task<ResponseBase<bool>>)func(Client, arguments)).ConfigureAwait(false);
            }

            async Task<ResponseBase<AlertUserConfigurationsResponse>> global::SylaLor.Service.IService.IAlertService.GetAlertUserConfigurations(Guid userId)
            {
                var arguments = new object[] { userId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAlertUserConfigurations", ______typeParameters21, null);
                return await ((Task<ResponseBase<AlertUserConfigurationsResponse>>)func(Client, arguments)).ConfigureAwait(false);
            }

            async Task<ResponseBase<List<AlertUserConfigurationsResponse>>> global::SylaLor.Service.IService.IAlertService.GetAllAlertUserConfigurations(Guid userId)
            {
                var arguments = new object[] { userId };
                // The list-returning configuration lookup; the cast must stay the List type to
                // match the interface declaration.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAllAlertUserConfigurations", ______typeParameters22, null);
                return await ((Task<ResponseBase<List<AlertUserConfigurationsResponse>>>)func(Client, arguments)).ConfigureAwait(false);
            }

            async Task<ResponseBase<AlertUserConfigurationUpdateResponse>> global::SylaLor.Service.IService.IAlertService.SendAlertUserConfig(AlertUserConfigurationsRequest request)
            {
                var arguments = new object[] { request };
                var func = requestBuilder.BuildRestResultFuncForMethod("SendAlertUserConfig", ______typeParameters23, null);
                return await ((Task<ResponseBase<AlertUserConfigurationUpdateResponse>>)func(Client, arguments)).ConfigureAwait(false);
            }

            async Task<ResponseBase<bool>> global::SylaLor.Service.IService.IAlertService.DeleteAlertUserConfig(DeleteAlertUserConfigurationRequest request)
            {
                var arguments = new object[] { request };
                // The interface deletion call, resolved with ______typeParameters24.
                var func = requestBuilder.BuildRestResultFuncForMethod("DeleteAlertUserConfig", ______typeParameters24, null);
                return await ((Task<ResponseBase<bool>>)func(Client, arguments)).ConfigureAwait(false);
            }

            async Task<ResponseBase<AlertMaskResponse>> global::SylaLor.Service.IService.IAlertService.GetAlertMaskDetail(Guid userId)
            {
                var arguments = new object[] { userId };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAlertMaskDetail", ______typeParameters25, null);
                return await ((Task<ResponseBase<AlertMaskResponse>>)func(Client, arguments)).ConfigureAwait(false);
            }

            async Task<ResponseBase<bool>> global::SylaLor.Service.IService.IAlertService.ReadAllAlertAsync(StatusAlertRequest request)
            {
                var arguments = new object[] { request };
                // ReadAllAlertAsync through the interface, resolved with ______typeParameters26.
                var func = requestBuilder.BuildRestResultFuncForMethod("ReadAllAlertAsync", ______typeParameters26, null);
                return await ((Task<ResponseBase<bool>>)func(Client, arguments)).ConfigureAwait(false);
            }

            async Task<ResponseBase<AlertOnlineDetailResponse>> global::SylaLor.Service.IService.IAlertService.GetAlertDetailFirebase(int companyID, string filterString, int XnCode)
            {
                // Same argument order as the public GetAlertDetailFirebase: companyID,
                // filterString, XnCode.
                var arguments = new object[] { companyID, filterString, XnCode };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAlertDetailFirebase", ______typeParameters27, null);
                return await ((Task<ResponseBase<AlertOnlineDetailResponse>>)func(Client, arguments)).ConfigureAwait(false);
            }

            async Task<ResponseBase<AlertOnlineDetailResponse>> global::SylaLor.Service.IService.IAlertService.GetAlertDetail(int alertDetailID, int companyID, int XnCode)
            {
                var arguments = new object[] { alertDetailID, companyID, XnCode };
                // Resolves GetAlertDetail with ______typeParameters28, which must describe three
                // int parameters in the packed order.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAlertDetail", ______typeParameters28, null);
                return await ((Task<ResponseBase<AlertOnlineDetailResponse>>)func(Client, arguments)).ConfigureAwait(false);
            }

            async Task<ResponseBase<List<AlertOnlineDetailResponse>>> global::SylaLor.Service.IService.IAlertService.GetListAlertOnlineDriver(AlertOnlineDriverRequest request)
            {
                var arguments = new object[] { request };
                // Interface copy of the driver list call, cast to the same list task type as the
                // public version.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetListAlertOnlineDriver", ______typeParameters29, null);
                return await ((Task<ResponseBase<List<AlertOnlineDetailResponse>>>)func(Client, arguments)).ConfigureAwait(false);
            }

            async Task<ResponseBase<int>> global::SylaLor.Service.IService.IAlertService.GetAlertCountDriver(AlertCountDriverRequest request)
            {
                var arguments = new object[] { request };
                // Last interface method; like every other method in this class, it returns
                // whatever the Refit request function produces, with no handling of its own for
                // errors or empty results.
                var func = requestBuilder.BuildRestResultFuncForMethod("GetAlertCountDriver", ______typeParameters30, null);
                return await ((Task<ResponseBase<int>>)func(Client, arguments)).ConfigureAwait(false);
            }
        }
    }
}
#pragma warning restore
