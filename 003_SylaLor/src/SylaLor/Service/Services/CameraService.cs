/*
 * Gives ICameraService a plain class implementation. Each method awaits the same-named call on
 * RefitService.ICameraService and returns the result unchanged. There is no validation, token
 * check or error handling, so a null request is passed on as it is, and exceptions from the call
 * reach the caller. ChangeCameraChannelService works differently: it catches exceptions and
 * returns them as a 500 response.
 */
using SylaLor.Entities;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using PelleNix.Service;
using Refit;
using SylaLor.Entities.ResponeEntity;

namespace SylaLor.Service.Services
{
    /// <summary>
    /// Holds no state of its own; every call goes to whatever object RefitService.ICameraService
    /// refers to at that moment.
    /// </summary>
    public class CameraService : ICameraService
    {
        /// <summary>
        /// The request is passed on unchanged, and the ResponseBase comes back as received,
        /// including any error code the server put in it.
        /// </summary>
        public async Task<ResponseBase<List<ImageInfoRespone>>> GetListImages([Body] ImageInfoRequest request)
        {
            return await RefitService.ICameraService.GetListImages(request);
        }

        public async Task<ResponseBase<PackageCameraRespone>> GetPackageByXnPlate([Body] PackageCameraRequest request)
        {
            return await RefitService.ICameraService.GetPackageByXnPlate(request);
        }

        public async Task<ResponseBase<List<StreamDeviceRespone>>> GetDevicesInfo([Body] StreamDeviceRequest request)
        {
            return await RefitService.ICameraService.GetDevicesInfo(request);
        }

        /// <summary>
        /// DevicesStart and DevicesPing take the same request type, so callers choose the operation
        /// by method, not by the request.
        /// </summary>
        public async Task<ResponseBase<List<CameraStartRespone>>> DevicesStart([Body] CameraStartRequest request)
        {
            return await RefitService.ICameraService.DevicesStart(request);
        }

        public async Task<ResponseBase<bool>> DevicesPing([Body] CameraStartRequest request)
        {
            return await RefitService.ICameraService.DevicesPing(request);
        }

        public async Task<ResponseBase<bool>> DevicesStopSession([Body] CameraStopRequest request)
        {
            return await RefitService.ICameraService.DevicesStopSession(request);
        }

        /// <summary>
        /// Hands back a bare RestreamChartDataResponse, the only call here without a ResponseBase
        /// wrapper.
        /// </summary>
        public async Task<RestreamChartDataResponse> GetVehiclesChartDataByDate([Body] CameraRestreamRequest request)
        {
            return await RefitService.ICameraService.GetVehiclesChartDataByDate(request);
        }

        public async Task<ResponseBase<bool>> StopAllPlayback([Body] PlaybackStopRequest request)
        {
            return await RefitService.ICameraService.StopAllPlayback(request);
        }

        public async Task<ResponseBase<List<CameraStartRespone>>> StartPlayback([Body] PlaybackStartRequest request)
        {
            return await RefitService.ICameraService.StartPlayback(request);
        }

        public async Task<ResponseBase<List<RestreamVideoTimeInfoResponse>>> GetListVideoPlayback([Body] CameraPlaybackInfoRequest request)
        {
            return await RefitService.ICameraService.GetListVideoPlayback(request);
        }

        public async Task<ResponseBase<List<int>>> GetListChannelByDate([Body] GetListChannelRequest request)
        {
            return await RefitService.ICameraService.GetListChannelByDate(request);
        }

        public async Task<ResponseBase<List<CameraRestreamUploadInfo>>> GetListVideoDowload([Body] CameraRestreamRequest request)
        {
            return await RefitService.ICameraService.GetListVideoDowload(request);
        }

        public async Task<ResponseBase<List<UploadStatusRespone>>> GetUploadingProgressInfor([Body] UploadStatusRequest request)
        {
            return await RefitService.ICameraService.GetUploadingProgressInfor(request);
        }

        public async Task<ResponseBase<bool>> CancelUploadQueue([Body] CancelUploadStatusRequest request)
        {
            return await RefitService.ICameraService.CancelUploadQueue(request);
        }

        /// <summary>
        /// Returns one VideoRestreamInfoRespone object, not a list, whatever the name suggests.
        /// </summary>
        public async Task<ResponseBase<VideoRestreamInfoRespone>> GetListVideoNotUpload([Body] CameraUploadRequest request)
        {
            return await RefitService.ICameraService.GetListVideoNotUpload(request);
        }

        public async Task<ResponseBase<bool>> UploadToServerStart([Body] UploadStartRequest request)
        {
            return await RefitService.ICameraService.UploadToServerStart(request);
        }

        public async Task<ResponseBase<bool>> SetHotspot([Body] SetHotspotRequest request)
        {
            return await RefitService.ICameraService.SetHotspot(request);
        }

        public async Task<ResponseBase<CameraCloudRespone>> GetListCameraCloud([Body] GetCameraCloudRequest request)
        {
            return await RefitService.ICameraService.GetListCameraCloud(request);
        }

        public async Task<ResponseBase<List<VehicleListChannelResponse>>> GetListVehicleChannelName([Body] VehicleListChannelRequest request)
        {
            return await RefitService.ICameraService.GetListVehicleChannelName(request);
        }
    }
}
