/*
 * Turns calls on the SylaLor service interfaces for camera channels, contracts, dashboards,
 * delivery photos and directions into HTTP calls through Refit's IRequestBuilder. Every method
 * body follows one path. It packs its arguments into an object array and asks the builder for the
 * REST delegate matching the method name and a static array of parameter types. It then invokes
 * that delegate with the class's HttpClient, casts the returned object to the method's Task type
 * and awaits it. Instances hold only the client and builder passed to their constructors, while
 * the type arrays are static and shared by all instances. Most interface methods appear twice: as
 * a public method and as an explicit interface implementation with the same body.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Text.Json;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Text.Json.Serialization;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.DependencyInjection;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection.Metadata;
using Refit;


namespace Refit.Implementation
{
    static partial class Generated
    {
        partial class SylaLorServiceIServiceIChangeCameraChannelService : SylaLor.Service.IService.IChangeCameraChannelService
        {
            /// <summary>
            /// Parameter-type list for a single VehicleCameraConfigRequest argument; the builder
            /// uses such arrays together with the method name to pick the interface method whose
            /// signature matches, so the types and their order must equal that method's parameter
            /// list.
            /// </summary>
            static readonly Type[] ______typeParameters = new Type[] { typeof(SylaLor.Entities.RequestEntity.VehicleCameraConfigRequest) };


            /// <summary>
            /// Two int parameters, matching a method that takes two integers such as
            /// GetListCameraChannelCategory(companyId, languageId); a different count or order here
            /// would select no method or the wrong one.
            /// </summary>
            static readonly Type[] ______typeParameters0 = new Type[] { typeof(int), typeof(int) };


            static readonly Type[] ______typeParameters1 = new Type[] { typeof(SylaLor.Entities.RequestEntity.AddCameraChannelCategoryRequest) };

            /// <summary>
            /// Public entry point reachable through the class type; interface callers reach the
            /// explicit implementation further down instead, which sends the same request through
            /// ______typeParameters9. The cast from the delegate's object result to Task of
            /// ResponseBase of CameraChannelCategoryResult throws InvalidCastException if the
            /// builder returns a different task type. ConfigureAwait(false) lets the continuation
            /// run without the caller's synchronization context, which avoids deadlocks when a UI
            /// or legacy context blocks on the task.
            /// </summary>
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.Enums.CameraChannelCategoryResult>> AddCameraChannelCategory(SylaLor.Entities.RequestEntity.AddCameraChannelCategoryRequest request) { object[] ______p = { request };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.Enums.CameraChannelCategoryResult>>)requestBuilder.BuildRestResultFuncForMethod("AddCameraChannelCategory", ______typeParameters1)(Client, ______p)).ConfigureAwait(false); }

            static readonly Type[] ______typeParameters2 = new Type[] { typeof(SylaLor.Entities.RequestEntity.EditCameraChannelCategoryRequest) };

            /// <summary>
            /// Same pattern as AddCameraChannelCategory, with only the method name and the
            /// EditCameraChannelCategoryRequest type changed; the name string must match the
            /// interface member exactly, because the builder looks the method up by it.
            /// </summary>
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.Enums.CameraChannelCategoryResult>> EditCameraChannelCategory(SylaLor.Entities.RequestEntity.EditCameraChannelCategoryRequest request) { object[] ______p = { request };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.Enums.CameraChannelCategoryResult>>)requestBuilder.BuildRestResultFuncForMethod("EditCameraChannelCategory", ______typeParameters2)(Client, ______p)).ConfigureAwait(false); }

            static readonly Type[] ______typeParameters3 = new Type[] { typeof(SylaLor.Entities.RequestEntity.DeleteCameraChannelCategoryRequest) };

            /// <summary>
            /// The request object is the sole element of ______p; the builder maps array positions
            /// onto the interface method's parameters, so the array must keep the signature's order
            /// and length.
            /// </summary>
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.Enums.CameraChannelCategoryResult>> DeleteCameraChannelCategory(SylaLor.Entities.RequestEntity.DeleteCameraChannelCategoryRequest request) { object[] ______p = { request };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.Enums.CameraChannelCategoryResult>>)requestBuilder.BuildRestResultFuncForMethod("DeleteCameraChannelCategory", ______typeParameters3)(Client, ______p)).ConfigureAwait(false); }

            static readonly Type[] ______typeParameters4 = new Type[] { typeof(SylaLor.Entities.RequestEntity.AddVehicleCameraConfigRequest) };

            /// <summary>
            /// Returns ResponseBase of bool rather than the category result enum; the Task cast
            /// must use the same type argument as the interface declaration, or the await never
            /// starts because the cast fails first.
            /// </summary>
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>> SaveVehicleCameraConfig(SylaLor.Entities.RequestEntity.AddVehicleCameraConfigRequest request) { object[] ______p = { request };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("SaveVehicleCameraConfig", ______typeParameters4)(Client, ______p)).ConfigureAwait(false); }

            static readonly Type[] ______typeParameters5 = new Type[] { typeof(SylaLor.Entities.RequestEntity.DeleteVehicleCameraConfigRequest) };

            /// <summary>
            /// Takes a DeleteVehicleCameraConfigRequest under the name ResetVehicleCameraConfig;
            /// the name string, not the parameter type, decides which interface method the builder
            /// resolves.
            /// </summary>
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>> ResetVehicleCameraConfig(SylaLor.Entities.RequestEntity.DeleteVehicleCameraConfigRequest request) { object[] ______p = { request };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("ResetVehicleCameraConfig", ______typeParameters5)(Client, ______p)).ConfigureAwait(false); }

            static readonly Type[] ______typeParameters6 = new Type[] { typeof(SylaLor.Entities.RequestEntity.CopyVehicleCameraConfigRequest) };

            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>> CopyVehicleCameraConfig(SylaLor.Entities.RequestEntity.CopyVehicleCameraConfigRequest request) { object[] ______p = { request };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("CopyVehicleCameraConfig", ______typeParameters6)(Client, ______p)).ConfigureAwait(false); }
        
            /// <summary>
            /// Same single-type list as ______typeParameters, kept as a separate array for the
            /// explicit GetListVehicleCameraConfig below.
            /// </summary>
            static readonly Type[] ______typeParameters7 = new Type[] { typeof(SylaLor.Entities.RequestEntity.VehicleCameraConfigRequest) };

            /// <summary>
            /// Explicit interface implementation, so it is reachable only through an
            /// IChangeCameraChannelService reference, not through the class type. It resolves
            /// GetListVehicleCameraConfig with one VehicleCameraConfigRequest and awaits a
            /// ResponseBase of VehicleCameraConfigResponse.
            /// </summary>
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.VehicleCameraConfigResponse>> SylaLor.Service.IService.IChangeCameraChannelService.GetListVehicleCameraConfig(SylaLor.Entities.RequestEntity.VehicleCameraConfigRequest request) { object[] ______p = { request };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.VehicleCameraConfigResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetListVehicleCameraConfig", ______typeParameters7)(Client, ______p)).ConfigureAwait(false); }

            static readonly Type[] ______typeParameters8 = new Type[] { typeof(int), typeof(int) };

            /// <summary>
            /// Arguments are boxed into ______p in declaration order, companyId first and
            /// languageId second. With companyId 5 and languageId 2 the array is {5, 2}; swapping
            /// the two would silently send the company as the language, since both have type int
            /// and the type list {int, int} cannot tell them apart.
            /// </summary>
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<List<SylaLor.Entities.ResponseEntity.CameraChannelCategoryResponse>>> SylaLor.Service.IService.IChangeCameraChannelService.GetListCameraChannelCategory(int companyId, int languageId) { object[] ______p = { companyId, languageId };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<List<SylaLor.Entities.ResponseEntity.CameraChannelCategoryResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetListCameraChannelCategory", ______typeParameters8)(Client, ______p)).ConfigureAwait(false); }

            static readonly Type[] ______typeParameters9 = new Type[] { typeof(SylaLor.Entities.RequestEntity.AddCameraChannelCategoryRequest) };

            /// <summary>
            /// Explicit counterpart of the public AddCameraChannelCategory above; both use the name
            /// "AddCameraChannelCategory" and equal type lists, so both resolve the same interface
            /// method and send the same request.
            /// </summary>
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.Enums.CameraChannelCategoryResult>> SylaLor.Service.IService.IChangeCameraChannelService.AddCameraChannelCategory(SylaLor.Entities.RequestEntity.AddCameraChannelCategoryRequest request) { object[] ______p = { request };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.Enums.CameraChannelCategoryResult>>)requestBuilder.BuildRestResultFuncForMethod("AddCameraChannelCategory", ______typeParameters9)(Client, ______p)).ConfigureAwait(false); }

            static readonly Type[] ______typeParameters10 = new Type[] { typeof(SylaLor.Entities.RequestEntity.EditCameraChannelCategoryRequest) };

            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.Enums.CameraChannelCategoryResult>> SylaLor.Service.IService.IChangeCameraChannelService.EditCameraChannelCategory(SylaLor.Entities.RequestEntity.EditCameraChannelCategoryRequest request) { object[] ______p = { request };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.Enums.CameraChannelCategoryResult>>)requestBuilder.BuildRestResultFuncForMethod("EditCameraChannelCategory", ______typeParameters10)(Client, ______p)).ConfigureAwait(false); }

            static readonly Type[] ______typeParameters11 = new Type[] { typeof(SylaLor.Entities.RequestEntity.DeleteCameraChannelCategoryRequest) };

            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.Enums.CameraChannelCategoryResult>> SylaLor.Service.IService.IChangeCameraChannelService.DeleteCameraChannelCategory(SylaLor.Entities.RequestEntity.DeleteCameraChannelCategoryRequest request) { object[] ______p = { request };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.Enums.CameraChannelCategoryResult>>)requestBuilder.BuildRestResultFuncForMethod("DeleteCameraChannelCategory", ______typeParameters11)(Client, ______p)).ConfigureAwait(false); }

            static readonly Type[] ______typeParameters12 = new Type[] { typeof(SylaLor.Entities.RequestEntity.AddVehicleCameraConfigRequest) };

            /// <summary>
            /// Explicit counterpart of SaveVehicleCameraConfig; a change to the request type or the
            /// return type has to be made in both the public and the explicit body, or one cast or
            /// lookup will no longer match.
            /// </summary>
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>> SylaLor.Service.IService.IChangeCameraChannelService.SaveVehicleCameraConfig(SylaLor.Entities.RequestEntity.AddVehicleCameraConfigRequest request) { object[] ______p = { request };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("SaveVehicleCameraConfig", ______typeParameters12)(Client, ______p)).ConfigureAwait(false); }

            static readonly Type[] ______typeParameters13 = new Type[] { typeof(SylaLor.Entities.RequestEntity.DeleteVehicleCameraConfigRequest) };

            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>> SylaLor.Service.IService.IChangeCameraChannelService.ResetVehicleCameraConfig(SylaLor.Entities.RequestEntity.DeleteVehicleCameraConfigRequest request) { object[] ______p = { request };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("ResetVehicleCameraConfig", ______typeParameters13)(Client, ______p)).ConfigureAwait(false); }

            static readonly Type[] ______typeParameters14 = new Type[] { typeof(SylaLor.Entities.RequestEntity.CopyVehicleCameraConfigRequest) };

            /// <summary>
            /// Last explicit member of this class; like the others, it adds no validation, so a
            /// null request is placed into the argument array as is and handled by the builder's
            /// delegate.
            /// </summary>
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>> SylaLor.Service.IService.IChangeCameraChannelService.CopyVehicleCameraConfig(SylaLor.Entities.RequestEntity.CopyVehicleCameraConfigRequest request) { object[] ______p = { request };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("CopyVehicleCameraConfig", ______typeParameters14)(Client, ______p)).ConfigureAwait(false); }
        }

        /// <summary>
        /// DebuggerNonUserCode makes the debugger step over these bodies, ExcludeFromCodeCoverage
        /// keeps them out of coverage results, and EditorBrowsable(Never) hides the class from
        /// IntelliSense.
        /// </summary>
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [SylaLor.ServiceRefitInternalGenerated.Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        class SylaLorServiceIServiceIContractService : SylaLor.Service.IService.IContractService
        {
            /// <summary>
            /// Builder that produces the REST delegate for each method name and type list; it is
            /// set once in the constructor and, if null, makes every call fail with
            /// NullReferenceException.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <summary>
            /// HttpClient passed to every delegate invocation; its base address and handlers decide
            /// where requests go, since nothing in this class changes them.
            /// </summary>
            public HttpClient Client { get; }

            /// <summary>
            /// Type lists for the public GetListContract and GetContractDetail respectively, each
            /// with one request parameter.
            /// </summary>
            static readonly Type[] ______typeParameters = new Type[] { typeof(SylaLor.Entities.RequestEntity.ContractRequest) };
            static readonly Type[] ______typeParameters0 = new Type[] { typeof(SylaLor.Entities.RequestEntity.ContractDetailRequest) };

            /// <summary>
            /// Stores both dependencies without checks; the object has to be built with a usable
            /// client and builder before any service method is called, because the methods read
            /// these fields directly.
            /// </summary>
            public SylaLorServiceIServiceIContractService(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Awaits a ResponseBase wrapping a List of ContractResponse; the full generic type in
            /// the cast has to match what the builder produces for GetListContract.
            /// </summary>
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.ContractResponse>>> GetListContract(SylaLor.Entities.RequestEntity.ContractRequest request) { object[] ______p = { request };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.ContractResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetListContract", ______typeParameters)(Client, ______p)).ConfigureAwait(false); }

            /// <summary>
            /// Single ContractDetailRequest in, ResponseBase of ContractDetailResponse out;
            /// resolved by the name "GetContractDetail" with ______typeParameters0.
            /// </summary>
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.ContractDetailResponse>> GetContractDetail(SylaLor.Entities.RequestEntity.ContractDetailRequest request) { object[] ______p = { request };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.ContractDetailResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetContractDetail", ______typeParameters0)(Client, ______p)).ConfigureAwait(false); }
        
            /// <summary>
            /// Type list reused for the explicit GetListContract; equal in content to
            /// ______typeParameters, so both versions resolve the same interface method.
            /// </summary>
            static readonly Type[] ______typeParameters1 = new Type[] { typeof(SylaLor.Entities.RequestEntity.ContractRequest) };

            /// <summary>
            /// Explicit implementation reached through IContractService references; it sends the
            /// same request as the public GetListContract.
            /// </summary>
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.ContractResponse>>> SylaLor.Service.IService.IContractService.GetListContract(SylaLor.Entities.RequestEntity.ContractRequest request) { object[] ______p = { request };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.ContractResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetListContract", ______typeParameters1)(Client, ______p)).ConfigureAwait(false); }

            static readonly Type[] ______typeParameters2 = new Type[] { typeof(SylaLor.Entities.RequestEntity.ContractDetailRequest) };

            /// <summary>
            /// Explicit GetContractDetail, paired with ______typeParameters2; both versions hand
            /// the same request object to the builder's delegate.
            /// </summary>
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.ContractDetailResponse>> SylaLor.Service.IService.IContractService.GetContractDetail(SylaLor.Entities.RequestEntity.ContractDetailRequest request) { object[] ______p = { request };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.ContractDetailResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetContractDetail", ______typeParameters2)(Client, ______p)).ConfigureAwait(false); }
        }

        /// <summary>
        /// Same attribute set as the contract client: skipped by the debugger, excluded from
        /// coverage and hidden from the editor.
        /// </summary>
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [SylaLor.ServiceRefitInternalGenerated.Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        class SylaLorServiceIServiceIDashboardService : SylaLor.Service.IService.IDashboardService
        {
            readonly IRequestBuilder requestBuilder;

            public HttpClient Client { get; }

            /// <summary>
            /// Both dashboard methods take a single ReportBaseModel, so these two arrays are equal;
            /// the method name alone tells GetDashboard and GetDashboardDetail apart.
            /// </summary>
            static readonly Type[] ______typeParameters = new Type[] { typeof(SylaLor.Entities.RequestEntity.ReportBaseModel) };
            static readonly Type[] ______typeParameters0 = new Type[] { typeof(SylaLor.Entities.RequestEntity.ReportBaseModel) };

            /// <summary>
            /// Same constructor contract as the other clients: the client and builder are stored as
            /// given and used by every call.
            /// </summary>
            public SylaLorServiceIServiceIDashboardService(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Sends a ReportBaseModel and awaits a ResponseBase of DashboardResponse from the
            /// Dashboard namespace; the cast type must name that nested namespace exactly.
            /// </summary>
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.Dashboard.DashboardResponse>> GetDashboard(SylaLor.Entities.RequestEntity.ReportBaseModel request) { object[] ______p = { request };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.Dashboard.DashboardResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetDashboard", ______typeParameters)(Client, ______p)).ConfigureAwait(false); }

            /// <summary>
            /// Same request model as GetDashboard, but the awaited result is a List of
            /// DashboardDetailResponse wrapped in ResponseBase.
            /// </summary>
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<List<SylaLor.Entities.ResponseEntity.DashboardDetailResponse>>> GetDashboardDetail(SylaLor.Entities.RequestEntity.ReportBaseModel request) { object[] ______p = { request };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<List<SylaLor.Entities.ResponseEntity.DashboardDetailResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetDashboardDetail", ______typeParameters0)(Client, ______p)).ConfigureAwait(false); }
        
            static readonly Type[] ______typeParameters1 = new Type[] { typeof(SylaLor.Entities.RequestEntity.ReportBaseModel) };

            /// <summary>
            /// Explicit IDashboardService.GetDashboard; it reaches the same interface method as the
            /// public version through ______typeParameters1.
            /// </summary>
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.Dashboard.DashboardResponse>> SylaLor.Service.IService.IDashboardService.GetDashboard(SylaLor.Entities.RequestEntity.ReportBaseModel request) { object[] ______p = { request };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.Dashboard.DashboardResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetDashboard", ______typeParameters1)(Client, ______p)).ConfigureAwait(false); }

            static readonly Type[] ______typeParameters2 = new Type[] { typeof(SylaLor.Entities.RequestEntity.ReportBaseModel) };

            /// <summary>
            /// Explicit IDashboardService.GetDashboardDetail, using ______typeParameters2, which
            /// has the same content as ______typeParameters0.
            /// </summary>
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<List<SylaLor.Entities.ResponseEntity.DashboardDetailResponse>>> SylaLor.Service.IService.IDashboardService.GetDashboardDetail(SylaLor.Entities.RequestEntity.ReportBaseModel request) { object[] ______p = { request };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<List<SylaLor.Entities.ResponseEntity.DashboardDetailResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetDashboardDetail", ______typeParameters2)(Client, ______p)).ConfigureAwait(false); }
        }

        /// <summary>
        /// Delivery-photo client with the same attributes and the same field and constructor layout
        /// as the other service classes.
        /// </summary>
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [SylaLor.ServiceRefitInternalGenerated.Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        class SylaLorServiceIServiceIDeliveryPhotoService : SylaLor.Service.IService.IDeliveryPhotoService
        {
            readonly IRequestBuilder requestBuilder;

            public HttpClient Client { get; }

            /// <summary>
            /// Type lists for the list, modify and delete calls in that order, each holding the one
            /// request type of its method.
            /// </summary>
            static readonly Type[] ______typeParameters = new Type[] { typeof(SylaLor.Entities.RequestEntity.DeliveryHistoryRequest) };
            static readonly Type[] ______typeParameters0 = new Type[] { typeof(SylaLor.Entities.RequestEntity.DeliveryModifyRequest) };
            static readonly Type[] ______typeParameters1 = new Type[] { typeof(SylaLor.Entities.RequestEntity.DeliveryHistoryDeleteRequest) };

            /// <summary>
            /// The client and builder are kept for the object's lifetime; nothing here replaces or
            /// disposes the HttpClient.
            /// </summary>
            public SylaLorServiceIServiceIDeliveryPhotoService(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Sends a DeliveryHistoryRequest under the name GetListDeliveryPhoto and awaits a
            /// ResponseBase with a List of DeliveryHistoryResponse.
            /// </summary>
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.DeliveryHistoryResponse>>> GetListDeliveryPhoto(SylaLor.Entities.RequestEntity.DeliveryHistoryRequest request) { object[] ______p = { request };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.DeliveryHistoryResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetListDeliveryPhoto", ______typeParameters)(Client, ______p)).ConfigureAwait(false); }

            /// <summary>
            /// Modify call that returns ResponseBase of bool; the delegate resolved from
            /// "ModifyDeliveryPhoto" and DeliveryModifyRequest carries out the request.
            /// </summary>
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>> ModifyDeliveryPhoto(SylaLor.Entities.RequestEntity.DeliveryModifyRequest request) { object[] ______p = { request };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("ModifyDeliveryPhoto", ______typeParameters0)(Client, ______p)).ConfigureAwait(false); }

            /// <summary>
            /// Delete takes a DeliveryHistoryDeleteRequest and awaits ResponseBase of bool; the
            /// type list ______typeParameters1 has to stay aligned with that parameter.
            /// </summary>
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>> DeleteDeliveryPhoto(SylaLor.Entities.RequestEntity.DeliveryHistoryDeleteRequest request) { object[] ______p = { request };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("DeleteDeliveryPhoto", ______typeParameters1)(Client, ______p)).ConfigureAwait(false); }
        
            static readonly Type[] ______typeParameters2 = new Type[] { typeof(SylaLor.Entities.RequestEntity.DeliveryHistoryRequest) };

            /// <summary>
            /// Explicit IDeliveryPhotoService.GetListDeliveryPhoto, resolving through
            /// ______typeParameters2 to the same interface method as the public one.
            /// </summary>
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.DeliveryHistoryResponse>>> SylaLor.Service.IService.IDeliveryPhotoService.GetListDeliveryPhoto(SylaLor.Entities.RequestEntity.DeliveryHistoryRequest request) { object[] ______p = { request };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.DeliveryHistoryResponse>>>)requestBuilder.BuildRestResultFuncForMethod("GetListDeliveryPhoto", ______typeParameters2)(Client, ______p)).ConfigureAwait(false); }

            static readonly Type[] ______typeParameters3 = new Type[] { typeof(SylaLor.Entities.RequestEntity.DeliveryModifyRequest) };

            /// <summary>
            /// Explicit ModifyDeliveryPhoto; an exception from the delegate or from the awaited
            /// task reaches the caller unchanged, since none of these methods catch anything.
            /// </summary>
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>> SylaLor.Service.IService.IDeliveryPhotoService.ModifyDeliveryPhoto(SylaLor.Entities.RequestEntity.DeliveryModifyRequest request) { object[] ______p = { request };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("ModifyDeliveryPhoto", ______typeParameters3)(Client, ______p)).ConfigureAwait(false); }

            static readonly Type[] ______typeParameters4 = new Type[] { typeof(SylaLor.Entities.RequestEntity.DeliveryHistoryDeleteRequest) };

            /// <summary>
            /// Explicit DeleteDeliveryPhoto; it returns the awaited ResponseBase of bool as is,
            /// with no check on its content.
            /// </summary>
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>> SylaLor.Service.IService.IDeliveryPhotoService.DeleteDeliveryPhoto(SylaLor.Entities.RequestEntity.DeliveryHistoryDeleteRequest request) { object[] ______p = { request };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)requestBuilder.BuildRestResultFuncForMethod("DeleteDeliveryPhoto", ______typeParameters4)(Client, ______p)).ConfigureAwait(false); }
        }

        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [SylaLor.ServiceRefitInternalGenerated.Preserve]
        [Obfuscation(Exclude = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        partial class SylaLorServiceIServiceIDirectionService : SylaLor.Service.IService.IDirectionService
        {
            /// <summary>
            /// Builder used by FindAddress and GetListDirectionRouteByPoint; it is assigned once in
            /// the constructor like in the other clients.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            public HttpClient Client { get; }

            /// <summary>
            /// Stores the client and builder; the partial class declares its type-list fields in
            /// another part, and the methods below refer to them by name.
            /// </summary>
            public SylaLorServiceIServiceIDirectionService(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Sends a LocationSearchRequest under the name FindAddress and awaits a ResponseBase
            /// with a List of LocationSearchResponse; the cast names that type from the
            /// RequestEntity namespace, matching the method's declared return type.
            /// </summary>
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.RequestEntity.LocationSearchResponse>>> FindAddress(SylaLor.Entities.RequestEntity.LocationSearchRequest request) { object[] ______p = { request };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.RequestEntity.LocationSearchResponse>>>)requestBuilder.BuildRestResultFuncForMethod("FindAddress", ______typeParameters)(Client, ______p)).ConfigureAwait(false); }

            /// <summary>
            /// Resolves GetListDirectionRouteByPoint with ______typeParameters0 and awaits a
            /// ResponseBase of DirectionRouteResponse; that array has to describe the single
            /// DirectionRouteByPointRequest parameter.
            /// </summary>
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.RequestEntity.DirectionRouteResponse>> GetListDirectionRouteByPoint(SylaLor.Entities.RequestEntity.DirectionRouteByPointRequest request) { object[] ______p = { request };  return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.RequestEntity.DirectionRouteResponse>>)requestBuilder.BuildRestResultFuncForMethod("GetListDirectionRouteByPoint", ______typeParameters0)(Client, ______p)).ConfigureAwait(false); }
        }
    }
}
