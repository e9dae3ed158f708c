/*
 * Turns calls on four client interfaces (vehicle online, user, swipe card and support issue) into
 * HTTP requests through Refit. Each method puts its arguments into an object array and asks the
 * request builder for a delegate, keyed by method name and a static array of parameter types. It
 * then invokes that delegate with the instance's HttpClient, casts the object it returns to the
 * method's Task type, and awaits it. The HttpClient and IRequestBuilder come in once through the
 * constructor and are shared by all of an instance's calls. Callers holding the concrete type
 * reach the public methods, while callers holding the interface reach the explicit
 * implementations.
 */
using System;
using System.Net.Http;
using System.Collections.Generic;
using System.ComponentModel;
using Refit;

#pragma warning disable
namespace Refit.Implementation
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Net.Http;
    using System.Reflection;
    using System.Runtime.ExceptionServices;
    using System.Threading.Tasks;
    using System.Collections.Generic;

    static partial class Generated
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ExcludeFromCodeCoverage]
        [Obfuscation(Exclude=true)]
        [DebuggerNonUserCode]
        [SylaLor.ServiceRefitInternalGenerated.Preserve]
        partial class SylaLorServiceIServiceIVehicleOnlineService : SylaLor.Service.IService.IVehicleOnlineService
        {
            /// <summary>
            /// Every method asks this builder for the delegate that builds and sends one interface
            /// method's request. If it is null, each call throws NullReferenceException before any
            /// request is made.
            /// </summary>
            private readonly IRequestBuilder requestBuilder;

            /// <summary>
            /// Passed into every request delegate, so its base address, headers and handlers apply
            /// to each call this instance makes.
            /// </summary>
            public HttpClient Client { get; }

            /// <inheritdoc />
            public SylaLorServiceIServiceIVehicleOnlineService(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Both values are stored as given with no null check, so a bad value shows up only
                // on the first method call.
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Public method used when the caller holds the concrete class. The explicit
            /// implementation further down sends the same method name with a different type array,
            /// so both arrays must describe the same parameter list.
            /// </summary>
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.VehicleOnline>>> GetListVehicleOnline(SylaLor.Entities.RequestEntity.VehicleOnlineRequest request)
            {
                
                // Values go in the interface method's parameter order. The delegate reads them by
                // position to fill path, query or body, so reordering this array sends wrong data.
                object[] arguments = new object[] { request };
                // The builder returns an untyped delegate, and its result is cast to the Task of
                // this return type; a mismatch would throw InvalidCastException.
                // ConfigureAwait(false) lets the continuation run without the captured context.
                // Any exception raised inside the delegate, such as an HTTP or deserialization
                // failure, surfaces at this await.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.VehicleOnline>>>)requestBuilder.BuildRestResultFuncForMethod("GetListVehicleOnline", ______typeParameters)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Takes two scalars, so the type array handed to the builder must list Guid before int
            /// for the builder to match this signature.
            /// </summary>
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.VehicleGroupRespone>>> GetListVehicleGroup(System.Guid userid, int companyID)
            {
                
                // Both values are boxed into the array. For companyID 7 it holds { userid, 7 }, in
                // the same order as the parameters.
                object[] arguments = new object[] { userid, companyID };
                // The reply is a wrapper around a list of group records. An empty list and a null
                // list both come back as whatever the delegate deserializes.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.VehicleGroupRespone>>>)requestBuilder.BuildRestResultFuncForMethod("GetListVehicleGroup", ______typeParameters0)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Sends one request object and gets back a single detail record inside the response
            /// wrapper.
            /// </summary>
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.VehicleDetailResponse>> GetVehicleDetail(SylaLor.Entities.RequestEntity.DetailVehicleRequest request)
            {
                
                // The request object is passed by reference. The delegate reads it while building
                // the request, so changing it before the awaited task completes can alter what is
                // sent.
                object[] arguments = new object[] { request };
                // Same call pattern as the detail-device method below, which shares the request
                // type but asks the builder for a different method name.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.VehicleDetailResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetVehicleDetail", ______typeParameters1)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Shares DetailVehicleRequest with the method above. The method name string alone
            /// makes the builder pick this method's route and result type.
            /// </summary>
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.VehicleDetailDeviceResponse>> GetVehicleDetailDevice(SylaLor.Entities.RequestEntity.DetailVehicleRequest request)
            {
                
                // One-element array holding the same kind of request object as the detail call.
                object[] arguments = new object[] { request };
                // The string must match the interface method name exactly. An unknown name makes
                // the builder fail, and the await rethrows that failure.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.VehicleDetailDeviceResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetVehicleDetailDevice", ______typeParameters2)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Keyed only by a user id Guid, which is boxed into the argument array.
            /// </summary>
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.VehicleDebtMoneyResponse>>> GetListVehicleDebtMoney(System.Guid userID)
            {
                
                // A default Guid, all zeros, is still sent as a value; nothing here checks it.
                object[] arguments = new object[] { userID };
                // Result is the list of debt records wrapped in ResponseBase.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.VehicleDebtMoneyResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetListVehicleDebtMoney", ______typeParameters3)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Same single-Guid shape as the debt list; only the method name and result type
            /// differ.
            /// </summary>
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.VehicleFeeResponse>>> GetListVehicleFee(System.Guid userID)
            {
                
                object[] arguments = new object[] { userID };
                // Cast target is the fee list wrapper; the delegate decides the HTTP verb and path
                // from the interface method.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.VehicleFeeResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetListVehicleFee", ______typeParameters4)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Returns a count wrapped as ResponseBase&lt;int&gt; instead of a list, so callers
            /// read a number without downloading the records.
            /// </summary>
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<int>> GetCountVehicleDebtMoney(System.Guid userID)
            {
                
                object[] arguments = new object[] { userID };
                // The int comes back inside the wrapper, and its value is whatever the delegate
                // deserializes from the reply.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<int>>)requestBuilder.BuildRestResultFuncForMethod("GetCountVehicleDebtMoney", ______typeParameters5)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// The search keyword travels inside the request object, not as a separate argument.
            /// </summary>
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.Company>>> GetListCompanyByKeyword(SylaLor.Entities.RequestEntity.SearchCompanyRequest searchCompanyRequest)
            {
                
                object[] arguments = new object[] { searchCompanyRequest };
                // Result is a list of Company records matching the search request.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.Company>>>)requestBuilder.BuildRestResultFuncForMethod("GetListCompanyByKeyword", ______typeParameters6)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Explicit interface implementation: a call made through an IVehicleOnlineService
            /// reference lands here instead of on the public method of the same name.
            /// </summary>
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.VehicleOnline>>> global::SylaLor.Service.IService.IVehicleOnlineService.GetListVehicleOnline(SylaLor.Entities.RequestEntity.VehicleOnlineRequest request)
            {
                
                // Built fresh on each call, so concurrent calls never share an argument array.
                object[] arguments = new object[] { request };
                // Sends the same method name as the public version but passes its own type array.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.VehicleOnline>>>)requestBuilder.BuildRestResultFuncForMethod("GetListVehicleOnline", ______typeParameters7)(Client, arguments)).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Client for the user interface. Every interface method has both a public and an explicit
        /// implementation, and each pairs with a static type array declared next to it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ExcludeFromCodeCoverage]
        [Obfuscation(Exclude=true)]
        [DebuggerNonUserCode]
        [SylaLor.ServiceRefitInternalGenerated.Preserve]
        class SylaLorServiceIServiceIUserService : SylaLor.Service.IService.IUserService
        {
            /// <summary>
            /// Static and readonly, so it is created once per class and shared by all instances. It
            /// lists the single Guid parameter of the public GetUserInfomation.
            /// </summary>
            private static readonly Type[] ______typeParameters = new Type[]{typeof(System.Guid)};
            /// <summary>
            /// Holds the builder passed to the constructor, used for all of this class's calls.
            /// </summary>
            private readonly IRequestBuilder requestBuilder;

            /// <summary>
            /// Client shared by every call of this instance.
            /// </summary>
            public HttpClient Client { get; }

            /// <inheritdoc />
            public SylaLorServiceIServiceIUserService(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Stored without checks; a null client or builder fails only when a method runs.
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Public user-info lookup by id. Its explicit counterpart below passes a separate
            /// array holding the same single Guid type.
            /// </summary>
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.UserInfoResponse>> GetUserInfomation(System.Guid userID)
            {
                
                // With one Guid parameter the array has exactly one boxed element.
                object[] arguments = new object[] { userID };
                // The reply is the user info record wrapped in ResponseBase.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.UserInfoResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetUserInfomation", ______typeParameters)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Placed between methods. Declaration order does not matter, because static
            /// initializers finish before any instance method can run.
            /// </summary>
            private static readonly Type[] ______typeParameters0 = new Type[]{typeof(SylaLor.Entities.RequestEntity.UploadImageBase64Request)};

            /// <summary>
            /// Upload takes a single request object for a base64 image, and the reply describes the
            /// stored file.
            /// </summary>
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.ImageFileInfoResponse>> UploadImageAsync(SylaLor.Entities.RequestEntity.UploadImageBase64Request request)
            {
                
                object[] arguments = new object[] { request };
                // Any failure while sending or reading the upload surfaces at this await.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.ImageFileInfoResponse>>)requestBuilder.BuildRestResultFuncForMethod("UploadImageAsync", ______typeParameters0)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Matches UpdateUserInfo's single parameter type.
            /// </summary>
            private static readonly Type[] ______typeParameters1 = new Type[]{typeof(SylaLor.Entities.RequestEntity.UpdateUserInfoRequest)};

            /// <summary>
            /// Returns a bool inside the wrapper, so success is read from the deserialized value,
            /// not from the absence of an exception alone.
            /// </summary>
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>> UpdateUserInfo(SylaLor.Entities.RequestEntity.UpdateUserInfoRequest request)
            {
                
                object[] arguments = new object[] { request };
                // The cast to Task of ResponseBase<bool> must match the interface method's
                // declared return type.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("UpdateUserInfo", ______typeParameters1)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Single entry for the user settings request type.
            /// </summary>
            private static readonly Type[] ______typeParameters2 = new Type[]{typeof(SylaLor.Entities.RequestEntity.UserSettingsRequest)};

            /// <summary>
            /// Sends user settings and gets a bool result.
            /// </summary>
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>> SetUserSettings(SylaLor.Entities.RequestEntity.UserSettingsRequest request)
            {
                
                object[] arguments = new object[] { request };
                // The builder locates the interface method by this name and the array's types
                // together.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("SetUserSettings", ______typeParameters2)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Lists the admin settings request type, which separates this method from
            /// SetUserSettings.
            /// </summary>
            private static readonly Type[] ______typeParameters3 = new Type[]{typeof(SylaLor.Entities.RequestEntity.AdminUserSettingsRequest)};

            /// <summary>
            /// Admin variant of the settings call, with its own request type and method name.
            /// </summary>
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>> SetAdminUserSettings(SylaLor.Entities.RequestEntity.AdminUserSettingsRequest request)
            {
                
                object[] arguments = new object[] { request };
                // Shares the response shape with the other bool-returning calls in this class.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("SetAdminUserSettings", ______typeParameters3)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Reached only through an IUserService reference. It uses type array 4 instead of the
            /// one the public method uses.
            /// </summary>
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.UserInfoResponse>> global::SylaLor.Service.IService.IUserService.GetUserInfomation(System.Guid userID)
            {
                
                object[] arguments = new object[] { userID };
                // Passes ______typeParameters4, declared just below. The array is already filled
                // by the time this runs.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.UserInfoResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetUserInfomation", ______typeParameters4)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Must list the same types as the explicit method's parameters, here one Guid.
            /// </summary>
            private static readonly Type[] ______typeParameters4 = new Type[]{typeof(System.Guid)};

            /// <summary>
            /// Interface path for the image upload, paired with ______typeParameters5.
            /// </summary>
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.ImageFileInfoResponse>> global::SylaLor.Service.IService.IUserService.UploadImageAsync(SylaLor.Entities.RequestEntity.UploadImageBase64Request request)
            {
                
                object[] arguments = new object[] { request };
                // Same name as the public upload, so both ends resolve to the same interface
                // method.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.ImageFileInfoResponse>>)requestBuilder.BuildRestResultFuncForMethod("UploadImageAsync", ______typeParameters5)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Matches the explicit upload's single request parameter.
            /// </summary>
            private static readonly Type[] ______typeParameters5 = new Type[]{typeof(SylaLor.Entities.RequestEntity.UploadImageBase64Request)};

            /// <summary>
            /// Interface path for updating user info.
            /// </summary>
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.IUserService.UpdateUserInfo(SylaLor.Entities.RequestEntity.UpdateUserInfoRequest request)
            {
                
                object[] arguments = new object[] { request };
                // Uses array 6, which lists UpdateUserInfoRequest.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("UpdateUserInfo", ______typeParameters6)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// One entry, matching UpdateUserInfo's single parameter.
            /// </summary>
            private static readonly Type[] ______typeParameters6 = new Type[]{typeof(SylaLor.Entities.RequestEntity.UpdateUserInfoRequest)};

            /// <summary>
            /// Interface path for user settings.
            /// </summary>
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.IUserService.SetUserSettings(SylaLor.Entities.RequestEntity.UserSettingsRequest request)
            {
                
                object[] arguments = new object[] { request };
                // Uses array 7, declared just below.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("SetUserSettings", ______typeParameters7)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// One entry for the settings request type.
            /// </summary>
            private static readonly Type[] ______typeParameters7 = new Type[]{typeof(SylaLor.Entities.RequestEntity.UserSettingsRequest)};

            /// <summary>
            /// Interface path for admin settings.
            /// </summary>
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.IUserService.SetAdminUserSettings(SylaLor.Entities.RequestEntity.AdminUserSettingsRequest request)
            {
                
                object[] arguments = new object[] { request };
                // Uses array 8, the last type array in this class.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("SetAdminUserSettings", ______typeParameters8)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Lists the admin settings request type for the explicit method above.
            /// </summary>
            private static readonly Type[] ______typeParameters8 = new Type[]{typeof(SylaLor.Entities.RequestEntity.AdminUserSettingsRequest)};
        }

        /// <summary>
        /// Client for the swipe card interface: each method has a public and an explicit
        /// implementation.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ExcludeFromCodeCoverage]
        [Obfuscation(Exclude=true)]
        [DebuggerNonUserCode]
        [SylaLor.ServiceRefitInternalGenerated.Preserve]
        class SylaLorServiceIServiceISwipeCardService : SylaLor.Service.IService.ISwipeCardService
        {
            /// <summary>
            /// Type list for the public SendSwipeCard, one SwipeCardRequest.
            /// </summary>
            private static readonly Type[] ______typeParameters = new Type[]{typeof(SylaLor.Entities.RequestEntity.SwipeCardRequest)};
            /// <summary>
            /// Builder shared by both swipe-card operations.
            /// </summary>
            private readonly IRequestBuilder requestBuilder;

            /// <summary>
            /// Client used for every swipe-card request of this instance.
            /// </summary>
            public HttpClient Client { get; }

            /// <inheritdoc />
            public SylaLorServiceIServiceISwipeCardService(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Saved without validation; a null value shows up on the first send.
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// The result wraps a ReturnCodeDriverCard enum value, which the delegate deserializes
            /// with the wrapper. An enum member is not checked for being defined.
            /// </summary>
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.Enums.ReturnCodeDriverCard>> SendSwipeCard(SylaLor.Entities.RequestEntity.SwipeCardRequest request)
            {
                
                // Single request object carrying the swipe data.
                object[] arguments = new object[] { request };
                // An exception raised while sending the swipe surfaces at this await, not as an
                // enum code.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.Enums.ReturnCodeDriverCard>>)requestBuilder.BuildRestResultFuncForMethod("SendSwipeCard", ______typeParameters)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Type list for the public history query.
            /// </summary>
            private static readonly Type[] ______typeParameters0 = new Type[]{typeof(SylaLor.Entities.RequestEntity.HistorySwipeCardRequest)};

            /// <summary>
            /// Returns the swipe history list for the filter in the request.
            /// </summary>
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.HistorySwipeCardResponse>>> GetHistorySwipeCard(SylaLor.Entities.RequestEntity.HistorySwipeCardRequest request)
            {
                
                object[] arguments = new object[] { request };
                // Cast to the task for a wrapped list of history records.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.HistorySwipeCardResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetHistorySwipeCard", ______typeParameters0)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Interface path for sending a swipe, using array 1 instead of the field without a
            /// suffix.
            /// </summary>
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.Enums.ReturnCodeDriverCard>> global::SylaLor.Service.IService.ISwipeCardService.SendSwipeCard(SylaLor.Entities.RequestEntity.SwipeCardRequest request)
            {
                
                object[] arguments = new object[] { request };
                // The builder matches SendSwipeCard by name and by the SwipeCardRequest type in
                // array 1.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.Enums.ReturnCodeDriverCard>>)requestBuilder.BuildRestResultFuncForMethod("SendSwipeCard", ______typeParameters1)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Mirrors the public method's type list for the explicit call above.
            /// </summary>
            private static readonly Type[] ______typeParameters1 = new Type[]{typeof(SylaLor.Entities.RequestEntity.SwipeCardRequest)};

            /// <summary>
            /// Interface path for the swipe history query.
            /// </summary>
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.HistorySwipeCardResponse>>> global::SylaLor.Service.IService.ISwipeCardService.GetHistorySwipeCard(SylaLor.Entities.RequestEntity.HistorySwipeCardRequest request)
            {
                
                object[] arguments = new object[] { request };
                // Uses array 2, declared just below.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.HistorySwipeCardResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetHistorySwipeCard", ______typeParameters2)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// One entry, matching the history request type.
            /// </summary>
            private static readonly Type[] ______typeParameters2 = new Type[]{typeof(SylaLor.Entities.RequestEntity.HistorySwipeCardRequest)};
        }

        partial class SylaLorServiceIServiceISupportIssueService : SylaLor.Service.IService.ISupportIssueService
        {
            private static readonly Type[] ______typeParameters = new Type[]{typeof(int)};
            private static readonly Type[] ______typeParameters0 = new Type[]{typeof(System.Guid), typeof(int)};
            private static readonly Type[] ______typeParameters1 = new Type[]{typeof(SylaLor.Entities.RequestEntity.SupportRequestRequest)};
            private static readonly Type[] ______typeParameters2 = new Type[]{typeof(SylaLor.Entities.RequestEntity.IssueFilterRequest)};
            private static readonly Type[] ______typeParameters3 = new Type[]{typeof(SylaLor.Entities.RequestEntity.IssueDetailRequest)};
            private static readonly Type[] ______typeParameters4 = new Type[]{typeof(SylaLor.Entities.RequestEntity.IssueFeedbackRequest)};
            private static readonly Type[] ______typeParameters5 = new Type[]{typeof(System.Guid)};
            private static readonly Type[] ______typeParameters6 = new Type[]{typeof(System.Guid), typeof(int), typeof(bool)};
            private static readonly Type[] ______typeParameters7 = new Type[]{typeof(SylaLor.Entities.RequestEntity.IssueDeleteRequest)};

            /// <summary>
            /// Reachable only through an ISupportIssueService reference, because it is an explicit
            /// implementation. It passes ______typeParameters8.
            /// </summary>
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.SupportCategoryResponse>>> global::SylaLor.Service.IService.ISupportIssueService.GetListSupportCategory(int languageId)
            {
                
                // One boxed int; for languageId 1 the array is { 1 }.
                object[] arguments = new object[] { languageId };
                // Returns the support categories for the given language, wrapped in ResponseBase.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.SupportCategoryResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetListSupportCategory", ______typeParameters8)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Matches the single int parameter of GetListSupportCategory.
            /// </summary>
            private static readonly Type[] ______typeParameters8 = new Type[]{typeof(int)};

            /// <summary>
            /// Takes an id and a language id, in that order.
            /// </summary>
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.SupportDetailResponse>>> global::SylaLor.Service.IService.ISupportIssueService.GetSupportDetail(System.Guid id, int languageId)
            {
                
                // Array order follows the parameters, so the Guid comes before the int.
                object[] arguments = new object[] { id, languageId };
                // The reply is a list, although the call names a single id.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.SupportDetailResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetSupportDetail", ______typeParameters9)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Must list Guid then int, matching the parameter order above.
            /// </summary>
            private static readonly Type[] ______typeParameters9 = new Type[]{typeof(System.Guid), typeof(int)};

            /// <summary>
            /// Sends a support request and receives the created request record.
            /// </summary>
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.SupportRequestResponse>> global::SylaLor.Service.IService.ISupportIssueService.SendSupportRequest(SylaLor.Entities.RequestEntity.SupportRequestRequest request)
            {
                
                object[] arguments = new object[] { request };
                // Cast target is the single SupportRequestResponse wrapper.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.SupportRequestResponse>>)requestBuilder.BuildRestResultFuncForMethod("SendSupportRequest", ______typeParameters10)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Entry for the support request type.
            /// </summary>
            private static readonly Type[] ______typeParameters10 = new Type[]{typeof(SylaLor.Entities.RequestEntity.SupportRequestRequest)};

            /// <summary>
            /// Filter criteria travel inside one request object.
            /// </summary>
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.IssueFilterResponse>>> global::SylaLor.Service.IService.ISupportIssueService.GetListIssueByFilter(SylaLor.Entities.RequestEntity.IssueFilterRequest request)
            {
                
                object[] arguments = new object[] { request };
                // Returns the issues matching the filter as a wrapped list.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.IssueFilterResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetListIssueByFilter", ______typeParameters11)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Matches IssueFilterRequest.
            /// </summary>
            private static readonly Type[] ______typeParameters11 = new Type[]{typeof(SylaLor.Entities.RequestEntity.IssueFilterRequest)};

            /// <summary>
            /// Fetches one issue's detail record from the request object.
            /// </summary>
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.IssueDetailResponse>> global::SylaLor.Service.IService.ISupportIssueService.GetDetailIssue(SylaLor.Entities.RequestEntity.IssueDetailRequest request)
            {
                
                object[] arguments = new object[] { request };
                // Any failure surfaces at this await.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.IssueDetailResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetDetailIssue", ______typeParameters12)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Matches IssueDetailRequest.
            /// </summary>
            private static readonly Type[] ______typeParameters12 = new Type[]{typeof(SylaLor.Entities.RequestEntity.IssueDetailRequest)};

            /// <summary>
            /// Sends feedback for an issue and gets a bool result.
            /// </summary>
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.ISupportIssueService.SendFeedbackIssue(SylaLor.Entities.RequestEntity.IssueFeedbackRequest request)
            {
                
                object[] arguments = new object[] { request };
                // The bool comes from the reply body inside the wrapper.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("SendFeedbackIssue", ______typeParameters13)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Matches IssueFeedbackRequest.
            /// </summary>
            private static readonly Type[] ______typeParameters13 = new Type[]{typeof(SylaLor.Entities.RequestEntity.IssueFeedbackRequest)};

            /// <summary>
            /// Returns a count, keyed by user id, as ResponseBase&lt;int&gt;.
            /// </summary>
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<int>> global::SylaLor.Service.IService.ISupportIssueService.GetCountFeedbackIssue(System.Guid userID)
            {
                
                object[] arguments = new object[] { userID };
                // Uses array 14, declared just below, which lists one Guid.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<int>>)requestBuilder.BuildRestResultFuncForMethod("GetCountFeedbackIssue", ______typeParameters14)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// One Guid, matching GetCountFeedbackIssue.
            /// </summary>
            private static readonly Type[] ______typeParameters14 = new Type[]{typeof(System.Guid)};

            /// <summary>
            /// Three scalars: user id, language id and a flag.
            /// </summary>
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.IssueFeedBackResponse>>> global::SylaLor.Service.IService.ISupportIssueService.GetListIssueNoFeedback(System.Guid userID, int languageID, bool getAllData)
            {
                
                // All three are boxed in parameter order. For language 2 with getAllData true it
                // holds { userID, 2, true }.
                object[] arguments = new object[] { userID, languageID, getAllData };
                // Returns the issues without feedback as a wrapped list. What the flag selects is
                // decided by the server.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.IssueFeedBackResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetListIssueNoFeedback", ______typeParameters15)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Must list Guid, int, bool in this order to match the signature.
            /// </summary>
            private static readonly Type[] ______typeParameters15 = new Type[]{typeof(System.Guid), typeof(int), typeof(bool)};

            /// <summary>
            /// Deletes an issue described by the request object and returns a bool.
            /// </summary>
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.ISupportIssueService.DeleteIssue(SylaLor.Entities.RequestEntity.IssueDeleteRequest request)
            {
                
                object[] arguments = new object[] { request };
                // Uses array 16, the last one in this class.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("DeleteIssue", ______typeParameters16)(Client, arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Matches IssueDeleteRequest.
            /// </summary>
            private static readonly Type[] ______typeParameters16 = new Type[]{typeof(SylaLor.Entities.RequestEntity.IssueDeleteRequest)};
        }
    }
}
#pragma warning restore
