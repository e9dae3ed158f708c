/*
 * Declares the camera endpoints as a Refit interface. Each member is a POST to a fixed
 * /api/camera/ route named after the method, with its one request object serialized as the body
 * through [Body]. Results come back wrapped in ResponseBase, except for
 * GetVehiclesChartDataByDate. The ResponeEntity using supplies RestreamVideoTimeInfoResponse.
 */
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Entities.ResponeEntity;
using Refit;

namespace SylaLor.Service.IService
{
    public partial interface ICameraService
    {
        /// <summary>
        /// The route string sets only the URL; the request function is found by the C# method name,
        /// so renaming a method here also means renaming the matching name string in the
        /// implementation.
        /// </summary>
        [Post("/api/camera/GetListImages")]
        Task<ResponseBase<List<ImageInfoRespone>>> GetListImages([Body] ImageInfoRequest request);

        [Post("/api/camera/GetPackageByXnPlate")]
        Task<ResponseBase<PackageCameraRespone>> GetPackageByXnPlate([Body] PackageCameraRequest request);

        [Post("/api/camera/GetDevicesInfo")]
        Task<ResponseBase<List<StreamDeviceRespone>>> GetDevicesInfo([Body] StreamDeviceRequest request);

        [Post("/api/camera/DevicesStart")]
        Task<ResponseBase<List<CameraStartRespone>>> DevicesStart([Body] CameraStartRequest request);

        /// <summary>
        /// Reuses CameraStartRequest from DevicesStart but expects only a bool back.
        /// </summary>
        [Post("/api/camera/DevicesPing")]
        Task<ResponseBase<bool>> DevicesPing([Body] CameraStartRequest request);

        [Post("/api/camera/DevicesStopSession")]
        Task<ResponseBase<bool>> DevicesStopSession([Body] CameraStopRequest request);

        /// <summary>
        /// The response body maps straight to RestreamChartDataResponse, without the ResponseBase
        /// envelope the other members use.
        /// </summary>
        [Post("/api/camera/GetVehiclesChartDataByDate")]
        Task<RestreamChartDataResponse> GetVehiclesChartDataByDate([Body] CameraRestreamRequest request);

        [Post("/api/camera/StopAllPlayback")]
        Task<ResponseBase<bool>> StopAllPlayback([Body] PlaybackStopRequest request);

        [Post("/api/camera/StartPlayback")]
        Task<ResponseBase<List<CameraStartRespone>>> StartPlayback([Body] PlaybackStartRequest request);

        [Post("/api/camera/GetListVideoPlayback")]
        Task<ResponseBase<List<RestreamVideoTimeInfoResponse>>> GetListVideoPlayback([Body] CameraPlaybackInfoRequest request);

        [Post("/api/camera/GetListChannelByDate")]
        Task<ResponseBase<List<int>>> GetListChannelByDate([Body] GetListChannelRequest request);

        [Post("/api/camera/GetListVideoDowload")]
        Task<ResponseBase<List<CameraRestreamUploadInfo>>> GetListVideoDowload([Body] CameraRestreamRequest request);

        [Post("/api/camera/GetUploadingProgressInfor")]
        Task<ResponseBase<List<UploadStatusRespone>>> GetUploadingProgressInfor([Body] UploadStatusRequest request);

        [Post("/api/camera/CancelUploadQueue")]
        Task<ResponseBase<bool>> CancelUploadQueue([Body] CancelUploadStatusRequest request);

        [Post("/api/camera/GetListVideoNotUpload")]
        Task<ResponseBase<VideoRestreamInfoRespone>> GetListVideoNotUpload([Body] CameraUploadRequest request);

        [Post("/api/camera/UploadToServerStart")]
        Task<ResponseBase<bool>> UploadToServerStart([Body] UploadStartRequest request);

        [Post("/api/camera/SetHotspot")]
        Task<ResponseBase<bool>> SetHotspot([Body] SetHotspotRequest request);

        [Post("/api/camera/GetListCameraCloud")]
        Task<ResponseBase<CameraCloudRespone>> GetListCameraCloud([Body] GetCameraCloudRequest request);

        [Post("/api/camera/GetListVehicleChannelName")]
        Task<ResponseBase<List<VehicleListChannelResponse>>> GetListVehicleChannelName([Body] VehicleListChannelRequest request);
    }
}
