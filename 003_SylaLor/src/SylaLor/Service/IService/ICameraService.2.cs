/*
 * Maps camera operations onto POST endpoints through Refit: image previews, live device sessions,
 * playback, video upload and cloud listings. Each method sends its request object as the body.
 * Device calls cover listing, start, ping and stop-session; playback has separate start and
 * stop-all calls; uploads have list, start, progress and cancel calls. The interface itself
 * enforces no order between them, and most methods return their payload inside ResponseBase.
 */
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponeEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService;

public interface ICameraService
{
    [Post("/api/v1/camera/getimagepreview")]
    Task<ResponseBase<List<ImageInfoRespone>>> GetListImagePreview([Body] ImagePreviewRequest request);
    
    [Post("/api/v1/camera/getimageinfo")]
    Task<ResponseBase<List<ImageInfoRespone>>> GetListImages([Body] ImageInfoRequest request);
    
    [Post("/api/v1/camera/getpackagebyxnplate")]
    Task<ResponseBase<PackageCameraRespone>> GetPackageByXnPlate([Body] PackageCameraRequest request);
    
    [Post("/api/v1/camera/devices")]
    Task<ResponseBase<List<StreamDeviceRespone>>> GetDevicesInfo([Body] StreamDeviceRequest request);
    
    [Post("/api/v1/camera/start")]
    Task<ResponseBase<List<CameraStartRespone>>> DevicesStart([Body] CameraStartRequest request);
    
    /// <summary>
    /// Reuses CameraStartRequest, so a ping carries the same fields as the start call, while only a
    /// true/false result comes back.
    /// </summary>
    [Post("/api/v1/camera/ping")]
    Task<ResponseBase<bool>> DevicesPing([Body] CameraStartRequest request);
    
    [Post("/api/v1/camera/stopsession")]
    Task<ResponseBase<bool>> DevicesStopSession([Body] CameraStopRequest request);
    
    /// <summary>
    /// The only method here without ResponseBase: the response body is deserialized directly into
    /// RestreamChartDataResponse, so there is no wrapper status to check.
    /// </summary>
    [Post("/api/v1/camera/videochart")]
    Task<RestreamChartDataResponse> GetVehiclesChartDataByDate([Body] CameraRestreamRequest request);
    
    [Post("/api/v1/camera/playbackstopall")]
    Task<ResponseBase<  bool>> StopAllPlayback([Body] PlaybackStopRequest request);
    
    [Post("/api/v1/camera/playbackstart")]
    Task<ResponseBase<List<CameraStartRespone>>> StartPlayback([Body] PlaybackStartRequest request);
    
    [Post("/api/v1/camera/getlistvideoplayback")]
    Task<ResponseBase<List<RestreamVideoTimeInfoResponse>>> GetListVideoPlayback([Body] CameraPlaybackInfoRequest request);
    
    /// <summary>
    /// Returns bare channel numbers as integers rather than response objects.
    /// </summary>
    [Post("/api/v1/camera/listchannelbydate")]
    Task<ResponseBase<List<int>>> GetListChannelByDate([Body] GetListChannelRequest request);
    
    [Post("/api/v1/camera/getvideouploaded")]
    Task<ResponseBase<List<CameraRestreamUploadInfo>>> GetListVideoDowload([Body] CameraRestreamRequest request);
    
    [Post("/api/v1/camera/uploadprogress")]
    Task<ResponseBase<List<UploadStatusRespone>>> GetUploadingProgressInfor([Body] UploadStatusRequest request);
    
    /// <summary>
    /// Cancels queued uploads; the bool reply carries the server's outcome.
    /// </summary>
    [Post("/api/v1/camera/canceluploadqueue")]
    Task<ResponseBase<bool>> CancelUploadQueue([Body] CancelUploadStatusRequest request);
    
    [Post("/api/v1/camera/getvideonotupload")]
    Task<ResponseBase<VideoRestreamInfoRespone>> GetListVideoNotUpload([Body] CameraUploadRequest request);
    
    [Post("/api/v1/camera/uploadstart")]
    Task<ResponseBase<bool>> UploadToServerStart([Body] UploadStartRequest request);
    
    [Post("/api/v1/camera/sethospot")]
    Task<ResponseBase<bool>> SetHotspot([Body] SetHotspotRequest request);
    
    [Post("/api/v1/camera/getlistvideocloud")]
    Task<ResponseBase<CameraCloudRespone>> GetListCameraCloud([Body] GetCameraCloudRequest request);
    
    /// <summary>
    /// Targets the camerachannel route group rather than camera, so it shares its route prefix with
    /// IChangeCameraChannelService.
    /// </summary>
    [Post("/api/v1/camerachannel/getlistvehiclechannelname")]
    Task<ResponseBase<List<VehicleListChannelResponse>>> GetListVehicleChannelName([Body] VehicleListChannelRequest request);

}
