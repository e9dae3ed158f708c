/*
 * Forwards camera calls (image lists, device start, ping and stop, playback, video upload and
 * hotspot settings) to a client object that RestServiceFactory builds for ICameraService. Each
 * public method awaits the same-named method on that client with the same argument and returns its
 * result unchanged. The class adds no caching, validation or error handling, so an exception or
 * faulted task from the client reaches the caller at the await. The constructor creates the client
 * once, and every call on that instance shares it.
 */
using PelleNix.Service;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Entities.ResponeEntity;
using SylaLor.Service.IService;
using Refit; // << cần để [Body]

namespace SylaLor.Service.Service
{
    public class CameraService : ICameraService
    {
        /// <summary>
        /// Typed as the same interface the class implements, so it must hold the factory-made
        /// client. A CameraService stored here would make every method call itself without end.
        /// </summary>
        private readonly ICameraService _cameraService;

        /// <summary>
        /// Takes no parameters, so each CameraService creates its own client through
        /// RestServiceFactory and nothing is injected.
        /// </summary>
        public CameraService()
        {
            _cameraService = RestServiceFactory.CreateService<ICameraService>();
        }
        /// <summary>
        /// The [Body] attribute on these parameters does not change the forwarded call. The request
        /// object, including a null one, goes to the client as is, and the client's ResponseBase
        /// comes back untouched.
        /// </summary>
        public async Task<ResponseBase<PackageCameraRespone>> GetPackageByXnPlate([Body] PackageCameraRequest request)
        {
            return await _cameraService.GetPackageByXnPlate(request);
        }

        public async Task<ResponseBase<List<ImageInfoRespone>>> GetListImagePreview([Body] ImagePreviewRequest request)
        {
            return await _cameraService.GetListImagePreview(request);
        }
        
        public async Task<ResponseBase<List<ImageInfoRespone>>> GetListImages([Body] ImageInfoRequest request)
        {
            return await _cameraService.GetListImages(request);
        }

        public async Task<ResponseBase<List<StreamDeviceRespone>>> GetDevicesInfo([Body] StreamDeviceRequest request)
        {
            return await _cameraService.GetDevicesInfo(request);
        }

        public async Task<ResponseBase<List<CameraStartRespone>>> DevicesStart([Body] CameraStartRequest request)
        {
            return await _cameraService.DevicesStart(request);
        }

        /// <summary>
        /// A false or failure value from the client comes back as is and is not turned into an
        /// exception here.
        /// </summary>
        public async Task<ResponseBase<bool>> DevicesPing([Body] CameraStartRequest request)
        {
            return await _cameraService.DevicesPing(request);
        }

        public async Task<ResponseBase<bool>> DevicesStopSession([Body] CameraStopRequest request)
        {
            return await _cameraService.DevicesStopSession(request);
        }

        /// <summary>
        /// Unlike its neighbours, this returns RestreamChartDataResponse directly rather than
        /// inside ResponseBase, so callers read it without the wrapper.
        /// </summary>
        public async Task<RestreamChartDataResponse> GetVehiclesChartDataByDate([Body] CameraRestreamRequest request)
        {
            return await _cameraService.GetVehiclesChartDataByDate(request);
        }

        public async Task<ResponseBase<bool>> StopAllPlayback([Body] PlaybackStopRequest request)
        {
            return await _cameraService.StopAllPlayback(request);
        }

        public async Task<ResponseBase<List<CameraStartRespone>>> StartPlayback([Body] PlaybackStartRequest request)
        {
            return await _cameraService.StartPlayback(request);
        }

        public async Task<ResponseBase<List<RestreamVideoTimeInfoResponse>>> GetListVideoPlayback([Body] CameraPlaybackInfoRequest request)
        {
            return await _cameraService.GetListVideoPlayback(request);
        }

        public async Task<ResponseBase<List<int>>> GetListChannelByDate([Body] GetListChannelRequest request)
        {
            return await _cameraService.GetListChannelByDate(request);
        }

        public async Task<ResponseBase<List<CameraRestreamUploadInfo>>> GetListVideoDowload([Body] CameraRestreamRequest request)
        {
            return await _cameraService.GetListVideoDowload(request);
        }

        public async Task<ResponseBase<List<UploadStatusRespone>>> GetUploadingProgressInfor([Body] UploadStatusRequest request)
        {
            return await _cameraService.GetUploadingProgressInfor(request);
        }

        public async Task<ResponseBase<VideoRestreamInfoRespone>> GetListVideoNotUpload([Body] CameraUploadRequest request)
        {
            return await _cameraService.GetListVideoNotUpload(request);
        }

        public async Task<ResponseBase<bool>> UploadToServerStart([Body] UploadStartRequest request)
        {
            return await _cameraService.UploadToServerStart(request);
        }

        /// <summary>
        /// This parameter has no attribute, but the call is the same plain forward as the others.
        /// </summary>
        public async Task<ResponseBase<bool>> SetHotspot(SetHotspotRequest request)
        {
            return await _cameraService.SetHotspot(request);
        }

        public async Task<ResponseBase<CameraCloudRespone>> GetListCameraCloud([Body] GetCameraCloudRequest request)
        {
            return await _cameraService.GetListCameraCloud(request);
        }

        public async Task<ResponseBase<List<VehicleListChannelResponse>>> GetListVehicleChannelName([Body] VehicleListChannelRequest request)
        {
            return await _cameraService.GetListVehicleChannelName(request);
        }

        public async Task<ResponseBase<bool>> CancelUploadQueue([Body] CancelUploadStatusRequest request)
        {
            return await _cameraService.CancelUploadQueue(request);
        }
    }
}
