/*
 * Implements three service interfaces, for landmarks, mobile settings and notifications, as Refit
 * HTTP clients. Each method packs its parameters into an object array in declaration order, then
 * asks the shared IRequestBuilder for the request function registered under the method's name and
 * parameter-type list. It invokes that function with the class's HttpClient, then casts and awaits
 * the returned task. Many operations appear twice, once public and once as an explicit interface
 * implementation, and both forms pass the same name with equal type lists. The static Type arrays
 * exist only to feed that name-plus-signature lookup.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using global::Refit;
#pragma warning disable
#nullable enable

namespace Refit.Implementation
{
    static partial class Generated
    {
        partial class SylaLorServiceIServiceILandmarkService
            : global::SylaLor.Service.IService.ILandmarkService
        {
            /// <summary>
            /// Parameter-type lists are passed with a method name to BuildRestResultFuncForMethod,
            /// which uses the two together to find the interface method. An array must therefore
            /// list the exact parameter types in declaration order.
            /// </summary>
            static readonly Type[] ______typeParameters = new [] { typeof(global::System.Guid) };

            static readonly Type[] ______typeParameters0 = new [] { typeof(global::System.Guid) };

            /// <summary>
            /// Lists one UserLandmarkGroupRequest, the shape of a method that takes a single
            /// request body.
            /// </summary>
            static readonly Type[] ______typeParameters1 = new [] { typeof(global::SylaLor.Entities.RequestEntity.UserLandmarkGroupRequest) };

            /// <summary>
            /// Lists a single string parameter, the shape of the by-category and by-group-id
            /// landmark lookups.
            /// </summary>
            static readonly Type[] ______typeParameters2 = new [] { typeof(string) };

            static readonly Type[] ______typeParameters3 = new [] { typeof(string) };

            /// <summary>
            /// Guid list passed by the explicit GetLandmarkGroupByUserId.
            /// </summary>
            static readonly Type[] ______typeParameters4 = new [] { typeof(global::System.Guid) };

            /// <summary>
            /// Guid list passed by the explicit GetLandmarkCategoryByUserId.
            /// </summary>
            static readonly Type[] ______typeParameters5 = new [] { typeof(global::System.Guid) };

            /// <summary>
            /// Request-body list passed by the explicit UpdateLandmarkGroup.
            /// </summary>
            static readonly Type[] ______typeParameters6 = new [] { typeof(global::SylaLor.Entities.RequestEntity.UserLandmarkGroupRequest) };

            /// <summary>
            /// String list passed by the explicit GetDataLandmarkByGroupId.
            /// </summary>
            static readonly Type[] ______typeParameters7 = new [] { typeof(string) };

            /// <summary>
            /// String list passed by the explicit GetDataLandmarkByCategory.
            /// </summary>
            static readonly Type[] ______typeParameters8 = new [] { typeof(string) };

            /// <summary>
            /// Public form of the by-category lookup, reachable through the class type. The
            /// explicit interface form further down sends the same request with an equal one-string
            /// type list, so both resolve the same interface method.
            /// </summary>
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.LandmarkResponse>>> GetDataLandmarkByCategory(string listLandmarksCategory)
            {
                // Refit binds arguments by position, so the array order must follow the interface
                // method's parameter order. A null string becomes a null entry and is passed on
                // unchanged.
                var ______arguments = new object[] { listLandmarksCategory, };
                // The builder returns a function taking the HttpClient and the argument array and
                // returning an object. The cast must name exactly the Task type that function
                // produces, or it throws InvalidCastException. ConfigureAwait(false) lets the
                // continuation run without the caller's synchronization context.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.LandmarkResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetDataLandmarkByCategory", ______typeParameters3)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Public parameterless listing. Its explicit twin below issues an identical request.
            /// </summary>
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.LandmarkResponse>>> GetListBoundary()
            {
                // With no parameters, the argument array is empty and the type list below is a new
                // empty Type array, allocated on each call.
                var ______arguments = new object[] {  };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.LandmarkResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetListBoundary", new Type[] {  })(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Explicit implementation, reachable only through an ILandmarkService reference. The
            /// user Guid is boxed as the single argument, and ______typeParameters4 selects the
            /// matching one-Guid method.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.UserLandmarkGroupRespone>>> global::SylaLor.Service.IService.ILandmarkService.GetLandmarkGroupByUserId(global::System.Guid userId)
            {
                var ______arguments = new object[] { userId, };
                // Nothing is caught here, so any exception from the request function or the HTTP
                // call surfaces from this await to the caller.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.UserLandmarkGroupRespone>>>)requestBuilder.BuildRestResultFuncForMethod("GetLandmarkGroupByUserId", ______typeParameters4)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Returns the same response type as the group lookup above. Only the method name given
            /// to the builder differs, so that name string is what routes the call.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.UserLandmarkGroupRespone>>> global::SylaLor.Service.IService.ILandmarkService.GetLandmarkCategoryByUserId(global::System.Guid userId)
            {
                var ______arguments = new object[] { userId, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.UserLandmarkGroupRespone>>>)requestBuilder.BuildRestResultFuncForMethod("GetLandmarkCategoryByUserId", ______typeParameters5)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// The request object is the sole argument. The bool inside ResponseBase is whatever
            /// the deserialized reply carries.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.ILandmarkService.UpdateLandmarkGroup(global::SylaLor.Entities.RequestEntity.UserLandmarkGroupRequest request)
            {
                var ______arguments = new object[] { request, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("UpdateLandmarkGroup", ______typeParameters6)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Takes one string and returns a landmark list. ______typeParameters7 supplies the
            /// matching one-string signature.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.LandmarkResponse>>> global::SylaLor.Service.IService.ILandmarkService.GetDataLandmarkByGroupId(string listLandmarksGroupID)
            {
                var ______arguments = new object[] { listLandmarksGroupID, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.LandmarkResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetDataLandmarkByGroupId", ______typeParameters7)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Explicit twin of the public by-category method. Only the type-list field differs,
            /// and its contents are the same.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.LandmarkResponse>>> global::SylaLor.Service.IService.ILandmarkService.GetDataLandmarkByCategory(string listLandmarksCategory)
            {
                var ______arguments = new object[] { listLandmarksCategory, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.LandmarkResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetDataLandmarkByCategory", ______typeParameters8)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Explicit twin of the public GetListBoundary, again passing an empty type list.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.LandmarkResponse>>> global::SylaLor.Service.IService.ILandmarkService.GetListBoundary()
            {
                var ______arguments = new object[] {  };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.LandmarkResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetListBoundary", new Type[] {  })(Client, ______arguments)).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// ExcludeFromCodeCoverage keeps this class out of coverage figures, DebuggerNonUserCode
        /// makes the debugger step over it, and EditorBrowsable Never hides it from IntelliSense
        /// completion.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [SylaLor.ServiceRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class SylaLorServiceIServiceIMobileSettingService
            : global::SylaLor.Service.IService.IMobileSettingService
        {
            /// <summary>
            /// An int then a string, in that order, matching GetMobileAppVersion. Swapping them
            /// would fail the signature lookup.
            /// </summary>
            static readonly Type[] ______typeParameters = new [] { typeof(int), typeof(string) };

            /// <summary>
            /// A single int, used by the public GetListMobileAppVersion.
            /// </summary>
            static readonly Type[] ______typeParameters0 = new [] { typeof(int) };

            /// <summary>
            /// Used by the public AddMobileAppVersion.
            /// </summary>
            static readonly Type[] ______typeParameters1 = new [] { typeof(global::SylaLor.Entities.RequestEntity.AddMobileAppVersionRequest) };

            /// <summary>
            /// A single int, used by the explicit GetAllMobileConfigs.
            /// </summary>
            static readonly Type[] ______typeParameters10 = new [] { typeof(int) };

            /// <summary>
            /// Used by the explicit InsertOrUpdateAppDevice.
            /// </summary>
            static readonly Type[] ______typeParameters11 = new [] { typeof(global::SylaLor.Entities.RequestEntity.AppDeviceRequest) };

            /// <summary>
            /// A single int, used by the explicit GetPartnerConfigByCompanyID.
            /// </summary>
            static readonly Type[] ______typeParameters12 = new [] { typeof(int) };

            /// <summary>
            /// EditMobileAppVersionRequest is referenced from the ResponseEntity namespace, unlike
            /// the other request types. The list must name that same type for the lookup to match.
            /// </summary>
            static readonly Type[] ______typeParameters2 = new [] { typeof(global::SylaLor.Entities.ResponseEntity.EditMobileAppVersionRequest) };

            /// <summary>
            /// A single int, used by the public GetAllMobileConfigs.
            /// </summary>
            static readonly Type[] ______typeParameters3 = new [] { typeof(int) };

            /// <summary>
            /// Used by the public InsertOrUpdateAppDevice.
            /// </summary>
            static readonly Type[] ______typeParameters4 = new [] { typeof(global::SylaLor.Entities.RequestEntity.AppDeviceRequest) };

            /// <summary>
            /// A single int, used by the public GetPartnerConfigByCompanyID.
            /// </summary>
            static readonly Type[] ______typeParameters5 = new [] { typeof(int) };

            /// <summary>
            /// Same contents as ______typeParameters, used by the explicit GetMobileAppVersion.
            /// </summary>
            static readonly Type[] ______typeParameters6 = new [] { typeof(int), typeof(string) };

            /// <summary>
            /// A single int, used by the explicit GetListMobileAppVersion.
            /// </summary>
            static readonly Type[] ______typeParameters7 = new [] { typeof(int) };

            /// <summary>
            /// Used by the explicit AddMobileAppVersion.
            /// </summary>
            static readonly Type[] ______typeParameters8 = new [] { typeof(global::SylaLor.Entities.RequestEntity.AddMobileAppVersionRequest) };

            /// <summary>
            /// Used by the explicit EditMobileAppVersion.
            /// </summary>
            static readonly Type[] ______typeParameters9 = new [] { typeof(global::SylaLor.Entities.ResponseEntity.EditMobileAppVersionRequest) };

            /// <summary>
            /// Shared by every method. It turns a method name and a parameter-type list into a
            /// callable that builds, sends and decodes the HTTP request.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <summary>
            /// Every request in this class goes through this one client, so its base address and
            /// default headers apply to all calls.
            /// </summary>
            public System.Net.Http.HttpClient Client { get; }

            /// <summary>
            /// Stores both dependencies without checks, so a null client or builder surfaces at the
            /// first method call rather than here.
            /// </summary>
            public SylaLorServiceIServiceIMobileSettingService(System.Net.Http.HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// For example, fK_AppID 3 and oS "x" give the argument array {3, "x"} with the int
            /// boxed. The {int, string} list in ______typeParameters picks the two-parameter
            /// method.
            /// </summary>
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.MobileAppVersionResponse>> GetMobileAppVersion(int fK_AppID, string oS)
            {
                var ______arguments = new object[] { fK_AppID, oS, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.MobileAppVersionResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetMobileAppVersion", ______typeParameters)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// One int argument. The reply is deserialized into a list of MobileAppVersionResponse.
            /// </summary>
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.MobileAppVersionResponse>>> GetListMobileAppVersion(int fK_AppID)
            {
                var ______arguments = new object[] { fK_AppID, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.MobileAppVersionResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetListMobileAppVersion", ______typeParameters0)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// The add request travels as the single argument. Success is reported only through the
            /// returned bool wrapper.
            /// </summary>
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> AddMobileAppVersion(global::SylaLor.Entities.RequestEntity.AddMobileAppVersionRequest request)
            {
                var ______arguments = new object[] { request, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("AddMobileAppVersion", ______typeParameters1)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Mirrors AddMobileAppVersion but resolves the edit method, whose request type comes
            /// from ResponseEntity.
            /// </summary>
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> EditMobileAppVersion(global::SylaLor.Entities.ResponseEntity.EditMobileAppVersionRequest request)
            {
                var ______arguments = new object[] { request, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("EditMobileAppVersion", ______typeParameters2)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// appID is the only argument. ______typeParameters3 supplies the matching one-int
            /// list.
            /// </summary>
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.Configuration>>> GetAllMobileConfigs(int appID)
            {
                var ______arguments = new object[] { appID, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.Configuration>>>)requestBuilder.BuildRestResultFuncForMethod("GetAllMobileConfigs", ______typeParameters3)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// A single AppDeviceRequest argument, matched through ______typeParameters4.
            /// </summary>
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> InsertOrUpdateAppDevice(global::SylaLor.Entities.RequestEntity.AppDeviceRequest request)
            {
                var ______arguments = new object[] { request, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("InsertOrUpdateAppDevice", ______typeParameters4)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Returns one PartnersConfiguration wrapped in ResponseBase, not a list.
            /// </summary>
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.PartnersConfiguration>> GetPartnerConfigByCompanyID(int companyID)
            {
                var ______arguments = new object[] { companyID, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.PartnersConfiguration>>)requestBuilder.BuildRestResultFuncForMethod("GetPartnerConfigByCompanyID", ______typeParameters5)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Explicit twin of the public GetMobileAppVersion. The arguments are identical and the
            /// type list has the same contents.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.MobileAppVersionResponse>> global::SylaLor.Service.IService.IMobileSettingService.GetMobileAppVersion(int fK_AppID, string oS)
            {
                var ______arguments = new object[] { fK_AppID, oS, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.MobileAppVersionResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetMobileAppVersion", ______typeParameters6)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Explicit twin of GetListMobileAppVersion, using ______typeParameters7.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.MobileAppVersionResponse>>> global::SylaLor.Service.IService.IMobileSettingService.GetListMobileAppVersion(int fK_AppID)
            {
                var ______arguments = new object[] { fK_AppID, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.MobileAppVersionResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetListMobileAppVersion", ______typeParameters7)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Explicit twin of AddMobileAppVersion, using ______typeParameters8.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.IMobileSettingService.AddMobileAppVersion(global::SylaLor.Entities.RequestEntity.AddMobileAppVersionRequest request)
            {
                var ______arguments = new object[] { request, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("AddMobileAppVersion", ______typeParameters8)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Explicit twin of EditMobileAppVersion, using ______typeParameters9.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.IMobileSettingService.EditMobileAppVersion(global::SylaLor.Entities.ResponseEntity.EditMobileAppVersionRequest request)
            {
                var ______arguments = new object[] { request, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("EditMobileAppVersion", ______typeParameters9)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Explicit twin of GetAllMobileConfigs, using ______typeParameters10.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.Configuration>>> global::SylaLor.Service.IService.IMobileSettingService.GetAllMobileConfigs(int appID)
            {
                var ______arguments = new object[] { appID, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.Configuration>>>)requestBuilder.BuildRestResultFuncForMethod("GetAllMobileConfigs", ______typeParameters10)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Explicit twin of InsertOrUpdateAppDevice, using ______typeParameters11.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.IMobileSettingService.InsertOrUpdateAppDevice(global::SylaLor.Entities.RequestEntity.AppDeviceRequest request)
            {
                var ______arguments = new object[] { request, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("InsertOrUpdateAppDevice", ______typeParameters11)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Explicit twin of GetPartnerConfigByCompanyID, using ______typeParameters12.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.PartnersConfiguration>> global::SylaLor.Service.IService.IMobileSettingService.GetPartnerConfigByCompanyID(int companyID)
            {
                var ______arguments = new object[] { companyID, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.PartnersConfiguration>>)requestBuilder.BuildRestResultFuncForMethod("GetPartnerConfigByCompanyID", ______typeParameters12)(Client, ______arguments)).ConfigureAwait(false);
            }
        }

        [global::System.Reflection.Obfuscation(Exclude=true)]
        partial class SylaLorServiceIServiceINotificationService
            : global::SylaLor.Service.IService.INotificationService
        {
            /// <summary>
            /// Same role as in the mobile-settings class: one builder serves every notification
            /// call.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            public System.Net.Http.HttpClient Client { get; }

            /// <summary>
            /// Stores the client and builder unchecked. All methods below depend on both being set.
            /// </summary>
            public SylaLorServiceIServiceINotificationService(System.Net.Http.HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Paging values pass through as given. For a user id with PageSize 20 and PageIndex 0,
            /// the array is {id, 20, 0}, and zero or negative values reach the request function
            /// unchanged.
            /// </summary>
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.NotificationRespone>>> GetListNotification(global::System.Guid UserId, int PageSize, int PageIndex)
            {
                var ______arguments = new object[] { UserId, PageSize, PageIndex, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.NotificationRespone>>>)requestBuilder.BuildRestResultFuncForMethod("GetListNotification", ______typeParameters)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// The deletion request is the single argument. The bool wrapper carries the reply's
            /// outcome.
            /// </summary>
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> DeleteNotificationByUser(global::SylaLor.Entities.RequestEntity.NoticeDeletedByUserRequest request)
            {
                var ______arguments = new object[] { request, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("DeleteNotificationByUser", ______typeParameters0)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Same pattern as the single deletion, but resolves the range-deletion method by name.
            /// </summary>
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> DeleteRangeNotificationByUser(global::SylaLor.Entities.RequestEntity.NoticeDeletedRangeByUserRequest request)
            {
                var ______arguments = new object[] { request, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("DeleteRangeNotificationByUser", ______typeParameters1)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Sends the read-state request and returns the reply's bool wrapper.
            /// </summary>
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> UpdateIsReadNotification(global::SylaLor.Entities.RequestEntity.UpdateIsReadRequest request)
            {
                var ______arguments = new object[] { request, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("UpdateIsReadNotification", ______typeParameters2)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// One int Id argument. The reply is deserialized into a NotificationBody.
            /// </summary>
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.NotificationBody>> GetNotificationBody(int Id)
            {
                var ______arguments = new object[] { Id, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.NotificationBody>>)requestBuilder.BuildRestResultFuncForMethod("GetNotificationBody", ______typeParameters3)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Takes the same int Id as GetNotificationBody but resolves a different method name
            /// and returns NoticeDetailRespone.
            /// </summary>
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.NoticeDetailRespone>> GetNotificationDetail(int Id)
            {
                var ______arguments = new object[] { Id, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.NoticeDetailRespone>>)requestBuilder.BuildRestResultFuncForMethod("GetNotificationDetail", ______typeParameters4)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// The feedback request is the only argument.
            /// </summary>
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> SendFeedbackNotification(global::SylaLor.Entities.RequestEntity.InsertFeedbackNoticeRequest request)
            {
                var ______arguments = new object[] { request, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("SendFeedbackNotification", ______typeParameters5)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Has no explicit counterpart in this class. It sends one Guid and returns a
            /// NoticeDetailRespone.
            /// </summary>
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.NoticeDetailRespone>> GetNotificationAfterLogin(global::System.Guid userId)
            {
                var ______arguments = new object[] { userId, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.NoticeDetailRespone>>)requestBuilder.BuildRestResultFuncForMethod("GetNotificationAfterLogin", ______typeParameters6)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Explicit twin of GetListNotification. The argument order UserId, PageSize, PageIndex
            /// must stay aligned with ______typeParameters7.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.NotificationRespone>>> global::SylaLor.Service.IService.INotificationService.GetListNotification(global::System.Guid UserId, int PageSize, int PageIndex)
            {
                var ______arguments = new object[] { UserId, PageSize, PageIndex, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::System.Collections.Generic.List<global::SylaLor.Entities.ResponseEntity.NotificationRespone>>>)requestBuilder.BuildRestResultFuncForMethod("GetListNotification", ______typeParameters7)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Explicit twin of DeleteNotificationByUser, using ______typeParameters8.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.INotificationService.DeleteNotificationByUser(global::SylaLor.Entities.RequestEntity.NoticeDeletedByUserRequest request)
            {
                var ______arguments = new object[] { request, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("DeleteNotificationByUser", ______typeParameters8)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Explicit twin of DeleteRangeNotificationByUser, using ______typeParameters9.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.INotificationService.DeleteRangeNotificationByUser(global::SylaLor.Entities.RequestEntity.NoticeDeletedRangeByUserRequest request)
            {
                var ______arguments = new object[] { request, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("DeleteRangeNotificationByUser", ______typeParameters9)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Explicit twin of UpdateIsReadNotification, using ______typeParameters10.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.INotificationService.UpdateIsReadNotification(global::SylaLor.Entities.RequestEntity.UpdateIsReadRequest request)
            {
                var ______arguments = new object[] { request, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("UpdateIsReadNotification", ______typeParameters10)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Explicit twin of GetNotificationBody, using ______typeParameters11.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.NotificationBody>> global::SylaLor.Service.IService.INotificationService.GetNotificationBody(int Id)
            {
                var ______arguments = new object[] { Id, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.NotificationBody>>)requestBuilder.BuildRestResultFuncForMethod("GetNotificationBody", ______typeParameters11)(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Explicit twin of GetNotificationDetail, using ______typeParameters12.
            /// </summary>
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.NoticeDetailRespone>> global::SylaLor.Service.IService.INotificationService.GetNotificationDetail(int Id)
            {
                var ______arguments = new object[] { Id, };
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.NoticeDetailRespone>>)requestBuilder.BuildRestResultFuncForMethod("GetNotificationDetail", ______typeParameters12)(Client, ______arguments)).ConfigureAwait(false);
            }
        }
    }
}
#pragma warning restore
#nullable restore
