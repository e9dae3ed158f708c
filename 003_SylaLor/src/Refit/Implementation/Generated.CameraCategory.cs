#pragma warning disable
namespace Refit.Implementation
{
    using global::System;
    using global::System.Net.Http;
    using global::System.Threading.Tasks;
    using global::Refit;
    using SylaLor.Service.IService;
    using SylaLor.Entities.RequestEntity;
    using SylaLor.Entities.ResponseEntity;
    using SylaLor.Entities.ResponeEntity;
    using SylaLor.Entities;
    using System.Collections.Generic;

    internal static partial class Generated
    {
        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::SylaLor.ServiceRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class SylaLorServiceIServiceICategoryService : SylaLor.Service.IService.ICategoryService
        {
            /// <inheritdoc />
            public SylaLorServiceIServiceICategoryService(HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                // Every request below is sent through this client, so its base address decides the
                // host that the relative /api/... routes resolve against.
                Client = client;
                // The methods below look the builder up by ICategoryService method names, so it is
                // expected to describe ICategoryService.
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// Set once in the constructor and never reassigned, so every call on an instance uses
            /// the same builder.
            /// </summary>
            readonly global::Refit.IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.CategoryResponse>>> GetListCategorybyName(string name, string culture)
            {
                // Reached when called through the concrete class; calls made through
                // ICategoryService run the explicit implementation further down instead. Arguments
                // must follow the interface's parameter order, name then culture, because Refit
                // binds them by position; swapping them would send culture as name. Neither
                // parameter has an attribute or a route placeholder, so both become query values
                // of POST /api/Category/GetLovByName.
                var ______arguments = new object[] { name, culture };
                // The name string must match the interface member exactly, and
                // ______typeParameters supplies the two-string signature used to match it.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListCategorybyName", ______typeParameters);
                // The request function returns object, so the cast must name exactly the
                // interface's return type, Task<ResponseBase<List<CategoryResponse>>>, or it
                // throws InvalidCastException. ConfigureAwait(false) lets the continuation run
                // without returning to the caller's synchronization context.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.CategoryResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.BrandCompanyResponse>>> GetListBrandLookUp(int appID)
            {
                // appID is the only argument, and with no attribute it becomes the query value of
                // GET /api/category/brandlookup; for example, appID 7 is sent as ?appID=7.
                var ______arguments = new object[] { appID };
                // ______typeParameters0 holds the single int parameter type of GetListBrandLookUp.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListBrandLookUp", ______typeParameters0);
                // The awaited value is the deserialized ResponseBase wrapper, and failures of the
                // HTTP call or of deserialization surface here as exceptions rather than as a code
                // inside the wrapper.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.BrandCompanyResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.RequestEntity.BgtCategoryResponse>>> GetListBgtProvince()
            {
                // GetListBgtProvince takes no parameters, so the array is empty and the GET to
                // /api/category/listbgtprovince carries no query values.
                var ______arguments = new object[] {  };
                // An empty type array matches the parameterless signature during lookup.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListBgtProvince", new global::System.Type[] {  });
                // The result is a list of BgtCategoryResponse inside ResponseBase, the same shape
                // that GetListBgtTransportType returns.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.RequestEntity.BgtCategoryResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.RequestEntity.BgtCategoryResponse>>> GetListBgtTransportType()
            {
                // Same empty-argument pattern as the province list, sent as GET
                // /api/category/listbgttransporttype.
                var ______arguments = new object[] {  };
                // The signature is empty again, so only the method name tells the two BGT lookups
                // apart.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListBgtTransportType", new global::System.Type[] {  });
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.RequestEntity.BgtCategoryResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.CategoryResponse>>> global::SylaLor.Service.IService.ICategoryService.GetListCategorybyName(string name, string culture)
            {
                // This explicit implementation is what runs for calls made through an
                // ICategoryService reference. It builds the same request as the public method
                // above, with the arguments in the same name, culture order.
                var ______arguments = new object[] { name, culture };
                // ______typeParameters1 holds the same two string types as ______typeParameters,
                // so both paths resolve to the same interface method.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListCategorybyName", ______typeParameters1);
                // Same cast rule as the public version: the target must equal the interface's
                // declared return type.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.CategoryResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.BrandCompanyResponse>>> global::SylaLor.Service.IService.ICategoryService.GetListBrandLookUp(int appID)
            {
                // Explicit ICategoryService path for the brand lookup; appID becomes the query
                // value exactly as in the public method.
                var ______arguments = new object[] { appID };
                // ______typeParameters2 mirrors ______typeParameters0 and holds one int.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListBrandLookUp", ______typeParameters2);
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.BrandCompanyResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.RequestEntity.BgtCategoryResponse>>> global::SylaLor.Service.IService.ICategoryService.GetListBgtProvince()
            {
                // Explicit path for the province list, again with no arguments and an empty
                // signature.
                var ______arguments = new object[] {  };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListBgtProvince", new global::System.Type[] {  });
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.RequestEntity.BgtCategoryResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.RequestEntity.BgtCategoryResponse>>> global::SylaLor.Service.IService.ICategoryService.GetListBgtTransportType()
            {
                // Explicit path for the transport-type list; it sends the same request as the
                // public method.
                var ______arguments = new object[] {  };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListBgtTransportType", new global::System.Type[] {  });
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.RequestEntity.BgtCategoryResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// These arrays are static and read-only, shared by all instances and built once before
            /// the class is first used. Each must list its method's parameter types in declaration
            /// order, so a change to a signature in ICategoryService has to be copied here.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(string), typeof(string) };
            /// <summary>
            /// int for appID, used by the public GetListBrandLookUp.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(int) };
            /// <summary>
            /// The same string pair as ______typeParameters, used by the explicit
            /// GetListCategorybyName.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(string), typeof(string) };
            /// <summary>
            /// The same single int as ______typeParameters0, used by the explicit
            /// GetListBrandLookUp.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(int) };
        }

        private partial class SylaLorServiceIServiceICameraService : SylaLor.Service.IService.ICameraService
        {
            /// <inheritdoc />
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.ImageInfoRespone>>> global::SylaLor.Service.IService.ICameraService.GetListImages(SylaLor.Entities.RequestEntity.ImageInfoRequest request)
            {
                // The members of this partial class are explicit interface implementations,
                // callable only through an ICameraService reference. Client and requestBuilder are
                // members of this class and are used in the same way as in the category class.
                // Because the interface marks it [Body], the single request object is serialized
                // as the body of POST /api/camera/GetListImages.
                var ______arguments = new object[] { request };
                // ______typeParameters20 holds ImageInfoRequest. Arrays 20 through 38 match the
                // methods of this class one-to-one, in the order the methods appear.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListImages", ______typeParameters20);
                // The result is a list of ImageInfoRespone inside ResponseBase. The cast must
                // match the interface declaration exactly, including the ResponseEntity namespace.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.ImageInfoRespone>>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.PackageCameraRespone>> global::SylaLor.Service.IService.ICameraService.GetPackageByXnPlate(SylaLor.Entities.RequestEntity.PackageCameraRequest request)
            {
                // Posts to /api/camera/GetPackageByXnPlate; here the payload is one
                // PackageCameraRespone object, not a list.
                var ______arguments = new object[] { request };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetPackageByXnPlate", ______typeParameters21);
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.PackageCameraRespone>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.StreamDeviceRespone>>> global::SylaLor.Service.IService.ICameraService.GetDevicesInfo(SylaLor.Entities.RequestEntity.StreamDeviceRequest request)
            {
                // Posts the StreamDeviceRequest to /api/camera/GetDevicesInfo and expects a list
                // of StreamDeviceRespone.
                var ______arguments = new object[] { request };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetDevicesInfo", ______typeParameters22);
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.StreamDeviceRespone>>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.CameraStartRespone>>> global::SylaLor.Service.IService.ICameraService.DevicesStart(SylaLor.Entities.RequestEntity.CameraStartRequest request)
            {
                // DevicesStart and DevicesPing take the same CameraStartRequest type, so only the
                // method name passed to the builder tells them apart. That name sends the request
                // to /api/camera/DevicesStart.
                var ______arguments = new object[] { request };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("DevicesStart", ______typeParameters23);
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.CameraStartRespone>>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.ICameraService.DevicesPing(SylaLor.Entities.RequestEntity.CameraStartRequest request)
            {
                // DevicesPing posts a CameraStartRequest too, but to /api/camera/DevicesPing, and
                // expects only a bool inside ResponseBase.
                var ______arguments = new object[] { request };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("DevicesPing", ______typeParameters24);
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.ICameraService.DevicesStopSession(SylaLor.Entities.RequestEntity.CameraStopRequest request)
            {
                // The CameraStopRequest goes to /api/camera/DevicesStopSession, and the answer is
                // a bool wrapped in ResponseBase.
                var ______arguments = new object[] { request };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("DevicesStopSession", ______typeParameters25);
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async Task<SylaLor.Entities.ResponseEntity.RestreamChartDataResponse> global::SylaLor.Service.IService.ICameraService.GetVehiclesChartDataByDate(SylaLor.Entities.RequestEntity.CameraRestreamRequest request)
            {
                // The only method in this class whose result is not wrapped in ResponseBase: the
                // body returned by /api/camera/GetVehiclesChartDataByDate is deserialized straight
                // into RestreamChartDataResponse.
                var ______arguments = new object[] { request };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetVehiclesChartDataByDate", ______typeParameters26);
                // The cast target is Task<RestreamChartDataResponse> without the wrapper, matching
                // the interface.
                return await ((Task<SylaLor.Entities.ResponseEntity.RestreamChartDataResponse>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.ICameraService.StopAllPlayback(SylaLor.Entities.RequestEntity.PlaybackStopRequest request)
            {
                // The PlaybackStopRequest is posted to /api/camera/StopAllPlayback, and the result
                // is a bool inside ResponseBase.
                var ______arguments = new object[] { request };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("StopAllPlayback", ______typeParameters27);
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.CameraStartRespone>>> global::SylaLor.Service.IService.ICameraService.StartPlayback(SylaLor.Entities.RequestEntity.PlaybackStartRequest request)
            {
                // StartPlayback returns the same List<CameraStartRespone> shape as DevicesStart,
                // although its body is a PlaybackStartRequest.
                var ______arguments = new object[] { request };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("StartPlayback", ______typeParameters28);
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.CameraStartRespone>>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponeEntity.RestreamVideoTimeInfoResponse>>> global::SylaLor.Service.IService.ICameraService.GetListVideoPlayback(SylaLor.Entities.RequestEntity.CameraPlaybackInfoRequest request)
            {
                // The element type RestreamVideoTimeInfoResponse comes from the ResponeEntity
                // namespace, not ResponseEntity, and the cast below must use that namespace to
                // match the interface.
                var ______arguments = new object[] { request };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListVideoPlayback", ______typeParameters29);
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponeEntity.RestreamVideoTimeInfoResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<int>>> global::SylaLor.Service.IService.ICameraService.GetListChannelByDate(SylaLor.Entities.RequestEntity.GetListChannelRequest request)
            {
                // The payload is a list of plain ints inside ResponseBase rather than entity
                // objects.
                var ______arguments = new object[] { request };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListChannelByDate", ______typeParameters30);
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<int>>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.CameraRestreamUploadInfo>>> global::SylaLor.Service.IService.ICameraService.GetListVideoDowload(SylaLor.Entities.RequestEntity.CameraRestreamRequest request)
            {
                // Shares the CameraRestreamRequest type with GetVehiclesChartDataByDate but posts
                // it to /api/camera/GetListVideoDowload, and gets back a list of
                // CameraRestreamUploadInfo inside ResponseBase.
                var ______arguments = new object[] { request };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListVideoDowload", ______typeParameters31);
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.CameraRestreamUploadInfo>>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.UploadStatusRespone>>> global::SylaLor.Service.IService.ICameraService.GetUploadingProgressInfor(SylaLor.Entities.RequestEntity.UploadStatusRequest request)
            {
                // The UploadStatusRequest goes to /api/camera/GetUploadingProgressInfor and is
                // answered with a list of UploadStatusRespone.
                var ______arguments = new object[] { request };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetUploadingProgressInfor", ______typeParameters32);
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.UploadStatusRespone>>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.ICameraService.CancelUploadQueue(SylaLor.Entities.RequestEntity.CancelUploadStatusRequest request)
            {
                // The CancelUploadStatusRequest goes to /api/camera/CancelUploadQueue, and the
                // result is a bool inside ResponseBase.
                var ______arguments = new object[] { request };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("CancelUploadQueue", ______typeParameters33);
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.VideoRestreamInfoRespone>> global::SylaLor.Service.IService.ICameraService.GetListVideoNotUpload(SylaLor.Entities.RequestEntity.CameraUploadRequest request)
            {
                // Although the name says list, the payload is one VideoRestreamInfoRespone object,
                // posted to /api/camera/GetListVideoNotUpload.
                var ______arguments = new object[] { request };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListVideoNotUpload", ______typeParameters34);
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.VideoRestreamInfoRespone>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.ICameraService.UploadToServerStart(SylaLor.Entities.RequestEntity.UploadStartRequest request)
            {
                // The UploadStartRequest is posted to /api/camera/UploadToServerStart, and the
                // answer is a bool inside ResponseBase.
                var ______arguments = new object[] { request };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("UploadToServerStart", ______typeParameters35);
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>> global::SylaLor.Service.IService.ICameraService.SetHotspot(SylaLor.Entities.RequestEntity.SetHotspotRequest request)
            {
                // The SetHotspotRequest is posted to /api/camera/SetHotspot, and the answer is a
                // bool inside ResponseBase.
                var ______arguments = new object[] { request };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("SetHotspot", ______typeParameters36);
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.CameraCloudRespone>> global::SylaLor.Service.IService.ICameraService.GetListCameraCloud(SylaLor.Entities.RequestEntity.GetCameraCloudRequest request)
            {
                // Returns one CameraCloudRespone object inside ResponseBase rather than a list,
                // from /api/camera/GetListCameraCloud.
                var ______arguments = new object[] { request };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListCameraCloud", ______typeParameters37);
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.CameraCloudRespone>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.VehicleListChannelResponse>>> global::SylaLor.Service.IService.ICameraService.GetListVehicleChannelName(SylaLor.Entities.RequestEntity.VehicleListChannelRequest request)
            {
                // The VehicleListChannelRequest goes to /api/camera/GetListVehicleChannelName and
                // is answered with a list of VehicleListChannelResponse.
                var ______arguments = new object[] { request };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListVehicleChannelName", ______typeParameters38);
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.VehicleListChannelResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <summary>
            /// Static read-only type arrays for this class, each holding a single request type. If
            /// a method's parameter changes in ICameraService, the array that method passes must
            /// change with it.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.ImagePreviewRequest) };
            private static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.ImageInfoRequest) };
            private static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.PackageCameraRequest) };
            private static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.StreamDeviceRequest) };
            private static readonly global::System.Type[] ______typeParameters3 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.CameraStartRequest) };
            private static readonly global::System.Type[] ______typeParameters4 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.CameraStartRequest) };
            private static readonly global::System.Type[] ______typeParameters5 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.CameraStopRequest) };
            private static readonly global::System.Type[] ______typeParameters6 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.CameraRestreamRequest) };
            private static readonly global::System.Type[] ______typeParameters7 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.PlaybackStopRequest) };
            private static readonly global::System.Type[] ______typeParameters8 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.PlaybackStartRequest) };
            private static readonly global::System.Type[] ______typeParameters9 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.CameraPlaybackInfoRequest) };
            private static readonly global::System.Type[] ______typeParameters10 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.GetListChannelRequest) };
            private static readonly global::System.Type[] ______typeParameters11 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.CameraRestreamRequest) };
            private static readonly global::System.Type[] ______typeParameters12 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.UploadStatusRequest) };
            private static readonly global::System.Type[] ______typeParameters13 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.CancelUploadStatusRequest) };
            private static readonly global::System.Type[] ______typeParameters14 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.CameraUploadRequest) };
            private static readonly global::System.Type[] ______typeParameters15 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.UploadStartRequest) };
            private static readonly global::System.Type[] ______typeParameters16 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.SetHotspotRequest) };
            private static readonly global::System.Type[] ______typeParameters17 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.GetCameraCloudRequest) };
            private static readonly global::System.Type[] ______typeParameters18 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.VehicleListChannelRequest) };
            private static readonly global::System.Type[] ______typeParameters19 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.ImagePreviewRequest) };
            /// <summary>
            /// The methods above pass these arrays in method order, from 20 for GetListImages to 38
            /// for GetListVehicleChannelName.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters20 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.ImageInfoRequest) };
            private static readonly global::System.Type[] ______typeParameters21 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.PackageCameraRequest) };
            private static readonly global::System.Type[] ______typeParameters22 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.StreamDeviceRequest) };
            /// <summary>
            /// Arrays 23 and 24 both hold CameraStartRequest, for DevicesStart and DevicesPing.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters23 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.CameraStartRequest) };
            private static readonly global::System.Type[] ______typeParameters24 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.CameraStartRequest) };
            private static readonly global::System.Type[] ______typeParameters25 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.CameraStopRequest) };
            /// <summary>
            /// Arrays 26 and 31 both hold CameraRestreamRequest, for the chart data and the
            /// download list.
            /// </summary>
            private static readonly global::System.Type[] ______typeParameters26 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.CameraRestreamRequest) };
            private static readonly global::System.Type[] ______typeParameters27 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.PlaybackStopRequest) };
            private static readonly global::System.Type[] ______typeParameters28 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.PlaybackStartRequest) };
            private static readonly global::System.Type[] ______typeParameters29 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.CameraPlaybackInfoRequest) };
            private static readonly global::System.Type[] ______typeParameters30 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.GetListChannelRequest) };
            private static readonly global::System.Type[] ______typeParameters31 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.CameraRestreamRequest) };
            private static readonly global::System.Type[] ______typeParameters32 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.UploadStatusRequest) };
            private static readonly global::System.Type[] ______typeParameters33 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.CancelUploadStatusRequest) };
            private static readonly global::System.Type[] ______typeParameters34 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.CameraUploadRequest) };
            private static readonly global::System.Type[] ______typeParameters35 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.UploadStartRequest) };
            private static readonly global::System.Type[] ______typeParameters36 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.SetHotspotRequest) };
            private static readonly global::System.Type[] ______typeParameters37 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.GetCameraCloudRequest) };
            private static readonly global::System.Type[] ______typeParameters38 = new global::System.Type[] { typeof(SylaLor.Entities.RequestEntity.VehicleListChannelRequest) };
        }

        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::SylaLor.ServiceRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private partial class SylaLorServiceIServiceIChangeCameraChannelService : SylaLor.Service.IService.IChangeCameraChannelService
        {
            /// <inheritdoc />
            public SylaLorServiceIServiceIChangeCameraChannelService(HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                // Same construction as the category class: every request of this class goes
                // through this client.
                Client = client;
                // The method names below are looked up in this builder, so it is expected to
                // describe IChangeCameraChannelService.
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public HttpClient Client { get; }
            readonly global::Refit.IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.VehicleCameraConfigResponse>> GetListVehicleCameraConfig(SylaLor.Entities.RequestEntity.VehicleCameraConfigRequest request)
            {
                // Because the interface marks the request [Body], it is sent as the body of POST
                // /api/Vehicle/getlistvehiclecameraconfig.
                var ______arguments = new object[] { request };
                // The array passed here must list VehicleCameraConfigRequest, the method's single
                // parameter type.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListVehicleCameraConfig", ______typeParameters);
                // The result is one VehicleCameraConfigResponse inside ResponseBase, not a list.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<SylaLor.Entities.ResponseEntity.VehicleCameraConfigResponse>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            public async Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.CameraChannelCategoryResponse>>> GetListCameraChannelCategory(int companyId, int languageId)
            {
                // companyId comes first, then languageId, in parameter order. Both carry [Query]
                // on the interface, so for example companyId 5 and languageId 1 become
                // ?companyId=5&languageId=1 on the POST.
                var ______arguments = new object[] { companyId, languageId };
                // ______typeParameters0 must hold two int types to match
                // GetListCameraChannelCategory.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListCameraChannelCategory", ______typeParameters0);
                // The result is a list of CameraChannelCategoryResponse inside ResponseBase.
                return await ((Task<SylaLor.Entities.ResponseEntity.ResponseBase<System.Collections.Generic.List<SylaLor.Entities.ResponseEntity.CameraChannelCategoryResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }
        }
    }
}
#pragma warning restore
