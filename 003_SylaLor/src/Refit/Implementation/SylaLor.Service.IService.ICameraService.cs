/*
 * Turns calls on the camera service interface into HTTP requests. Each method wraps its request
 * object in an argument array and has requestBuilder build a request function, keyed by that
 * interface method's name and a parameter-type array. It runs the function against Client and
 * casts the returned object to the method's task type. The constructor supplies Client and
 * requestBuilder, the only instance state the methods share, so the methods need no particular
 * call order. Most methods return a ResponseBase wrapper, but GetVehiclesChartDataByDate returns
 * RestreamChartDataResponse directly. GetListImagePreview appears both as a public method and as
 * an explicit interface implementation.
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
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::SylaLor.ServiceRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        partial class SylaLorServiceIServiceICameraService
            : global::SylaLor.Service.IService.ICameraService
        {

            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// Builds a request function for every call. It is assigned only in the constructor and
            /// is readonly afterward, so an instance keeps one builder for its whole life.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public SylaLorServiceIServiceICameraService(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Both values are stored as given, with no null checks. A null requestBuilder only
                // throws NullReferenceException when a request method first calls it.
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<global::SylaLor.Entities.ResponseEntity.ImageInfoRespone>>> GetListImagePreview(global::SylaLor.Entities.RequestEntity.ImagePreviewRequest request)
            {
                // The request object becomes the only argument, and its index in the array is its
                // position in the interface signature.
                var ______arguments = new object[] { request };
                // The builder looks up the GetListImagePreview interface method by name plus the
                // types in ______typeParameters. It returns a function that builds and sends the
                // request that method describes.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListImagePreview", ______typeParameters);
                // The returned object is cast to the exact task type the interface declares. It is
                // then awaited without returning to the caller's synchronization context. Send and
                // deserialization errors pass through the await without being caught.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<global::SylaLor.Entities.ResponseEntity.ImageInfoRespone>>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<global::SylaLor.Entities.ResponseEntity.ImageInfoRespone>>> GetListImages(global::SylaLor.Entities.RequestEntity.ImageInfoRequest request)
            {
                var ______arguments = new object[] { request };
                // Each public method has its own numbered key array. Here ______typeParameters0
                // must describe an ImageInfoRequest parameter for the lookup to resolve to
                // GetListImages.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListImages", ______typeParameters0);
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<global::SylaLor.Entities.ResponseEntity.ImageInfoRespone>>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.PackageCameraRespone>> GetPackageByXnPlate(global::SylaLor.Entities.RequestEntity.PackageCameraRequest request)
            {
                var ______arguments = new object[] { request };
                // Same single-argument pattern, keyed by ______typeParameters1 for a
                // PackageCameraRequest parameter.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetPackageByXnPlate", ______typeParameters1);
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.PackageCameraRespone>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<global::SylaLor.Entities.ResponseEntity.StreamDeviceRespone>>> GetDevicesInfo(global::SylaLor.Entities.RequestEntity.StreamDeviceRequest request)
            {
                var ______arguments = new object[] { request };
                // GetDevicesInfo takes a StreamDeviceRequest and is keyed by
                // ______typeParameters2.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetDevicesInfo", ______typeParameters2);
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<global::SylaLor.Entities.ResponseEntity.StreamDeviceRespone>>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<global::SylaLor.Entities.ResponseEntity.CameraStartRespone>>> DevicesStart(global::SylaLor.Entities.RequestEntity.CameraStartRequest request)
            {
                var ______arguments = new object[] { request };
                // DevicesStart uses key ______typeParameters3 and returns a list of
                // CameraStartRespone inside ResponseBase.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("DevicesStart", ______typeParameters3);
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<global::SylaLor.Entities.ResponseEntity.CameraStartRespone>>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> DevicesPing(global::SylaLor.Entities.RequestEntity.CameraStartRequest request)
            {
                var ______arguments = new object[] { request };
                // DevicesPing takes the same CameraStartRequest type as DevicesStart, so only the
                // name string tells the two lookups apart. Sending "DevicesStart" here would run
                // the start request and then fail the cast to ResponseBase<bool>.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("DevicesPing", ______typeParameters4);
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> DevicesStopSession(global::SylaLor.Entities.RequestEntity.CameraStopRequest request)
            {
                var ______arguments = new object[] { request };
                // DevicesStopSession takes a CameraStopRequest and is keyed by
                // ______typeParameters5. Its bool payload is whatever the reply deserializes to.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("DevicesStopSession", ______typeParameters5);
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.RestreamChartDataResponse> GetVehiclesChartDataByDate(global::SylaLor.Entities.RequestEntity.CameraRestreamRequest request)
            {
                var ______arguments = new object[] { request };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetVehiclesChartDataByDate", ______typeParameters6);
                // This cast targets RestreamChartDataResponse itself, with no ResponseBase
                // wrapper, so the reply body is deserialized straight into that type.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.RestreamChartDataResponse>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> StopAllPlayback(global::SylaLor.Entities.RequestEntity.PlaybackStopRequest request)
            {
                var ______arguments = new object[] { request };
                // StopAllPlayback and StartPlayback take separate request types,
                // PlaybackStopRequest and PlaybackStartRequest, keyed by ______typeParameters7 and
                // ______typeParameters8.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("StopAllPlayback", ______typeParameters7);
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<global::SylaLor.Entities.ResponseEntity.CameraStartRespone>>> StartPlayback(global::SylaLor.Entities.RequestEntity.PlaybackStartRequest request)
            {
                var ______arguments = new object[] { request };
                // StartPlayback returns the same list-of-CameraStartRespone shape as DevicesStart,
                // so both casts name the same type.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("StartPlayback", ______typeParameters8);
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<global::SylaLor.Entities.ResponseEntity.CameraStartRespone>>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<global::SylaLor.Entities.ResponeEntity.RestreamVideoTimeInfoResponse>>> GetListVideoPlayback(global::SylaLor.Entities.RequestEntity.CameraPlaybackInfoRequest request)
            {
                var ______arguments = new object[] { request };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListVideoPlayback", ______typeParameters9);
                // The element type comes from the ResponeEntity namespace. A cast naming a
                // same-named type from another namespace would compile but throw
                // InvalidCastException.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<global::SylaLor.Entities.ResponeEntity.RestreamVideoTimeInfoResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<int>>> GetListChannelByDate(global::SylaLor.Entities.RequestEntity.GetListChannelRequest request)
            {
                var ______arguments = new object[] { request };
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListChannelByDate", ______typeParameters10);
                // The payload is a List<int> inside ResponseBase. It is handed back as
                // deserialized, with no filtering or checks here.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<int>>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<global::SylaLor.Entities.ResponseEntity.CameraRestreamUploadInfo>>> GetListVideoDowload(global::SylaLor.Entities.RequestEntity.CameraRestreamRequest request)
            {
                var ______arguments = new object[] { request };
                // GetListVideoDowload takes the same CameraRestreamRequest type as
                // GetVehiclesChartDataByDate. Only the name string and the return cast set the two
                // apart.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListVideoDowload", ______typeParameters11);
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<global::SylaLor.Entities.ResponseEntity.CameraRestreamUploadInfo>>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<global::SylaLor.Entities.ResponseEntity.UploadStatusRespone>>> GetUploadingProgressInfor(global::SylaLor.Entities.RequestEntity.UploadStatusRequest request)
            {
                var ______arguments = new object[] { request };
                // GetUploadingProgressInfor takes an UploadStatusRequest, keyed by
                // ______typeParameters12, and returns a list of UploadStatusRespone.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetUploadingProgressInfor", ______typeParameters12);
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<global::SylaLor.Entities.ResponseEntity.UploadStatusRespone>>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> CancelUploadQueue(global::SylaLor.Entities.RequestEntity.CancelUploadStatusRequest request)
            {
                var ______arguments = new object[] { request };
                // CancelUploadQueue takes a CancelUploadStatusRequest, keyed by
                // ______typeParameters13.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("CancelUploadQueue", ______typeParameters13);
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.VideoRestreamInfoRespone>> GetListVideoNotUpload(global::SylaLor.Entities.RequestEntity.CameraUploadRequest request)
            {
                var ______arguments = new object[] { request };
                // GetListVideoNotUpload returns a single VideoRestreamInfoRespone rather than a
                // list, and uses key ______typeParameters14.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListVideoNotUpload", ______typeParameters14);
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.VideoRestreamInfoRespone>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> UploadToServerStart(global::SylaLor.Entities.RequestEntity.UploadStartRequest request)
            {
                var ______arguments = new object[] { request };
                // UploadToServerStart takes an UploadStartRequest and is keyed by
                // ______typeParameters15.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("UploadToServerStart", ______typeParameters15);
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>> SetHotspot(global::SylaLor.Entities.RequestEntity.SetHotspotRequest request)
            {
                var ______arguments = new object[] { request };
                // SetHotspot takes a SetHotspotRequest and is keyed by ______typeParameters16.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("SetHotspot", ______typeParameters16);
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<bool>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.CameraCloudRespone>> GetListCameraCloud(global::SylaLor.Entities.RequestEntity.GetCameraCloudRequest request)
            {
                var ______arguments = new object[] { request };
                // GetListCameraCloud uses key ______typeParameters17 and returns one
                // CameraCloudRespone inside ResponseBase.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListCameraCloud", ______typeParameters17);
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<global::SylaLor.Entities.ResponseEntity.CameraCloudRespone>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            /// <inheritdoc />
            public async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<global::SylaLor.Entities.ResponseEntity.VehicleListChannelResponse>>> GetListVehicleChannelName(global::SylaLor.Entities.RequestEntity.VehicleListChannelRequest request)
            {
                var ______arguments = new object[] { request };
                // GetListVehicleChannelName takes a VehicleListChannelRequest and is keyed by
                // ______typeParameters18.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListVehicleChannelName", ______typeParameters18);
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<global::SylaLor.Entities.ResponseEntity.VehicleListChannelResponse>>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            
            /// <inheritdoc />
            async Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<global::SylaLor.Entities.ResponseEntity.ImageInfoRespone>>> global::SylaLor.Service.IService.ICameraService.GetListImagePreview(global::SylaLor.Entities.RequestEntity.ImagePreviewRequest request)
            {
                // Calls made through an ICameraService reference run this explicit implementation,
                // because C# binds interface calls to an explicit implementation when one exists.
                // Calls made through the class type still reach the public GetListImagePreview
                // above.
                var ______arguments = new object[] { request };
                // This version keys on ______typeParameters19 instead of ______typeParameters. The
                // lookup must still resolve to the GetListImagePreview interface method taking an
                // ImagePreviewRequest.
                var ______func = requestBuilder.BuildRestResultFuncForMethod("GetListImagePreview", ______typeParameters19);
                // The cast and await match the public version, so both paths produce the same
                // result type.
                return await ((Task<global::SylaLor.Entities.ResponseEntity.ResponseBase<List<global::SylaLor.Entities.ResponseEntity.ImageInfoRespone>>>)______func(Client, ______arguments)).ConfigureAwait(false);
                
            }
            

        }
    }
}
