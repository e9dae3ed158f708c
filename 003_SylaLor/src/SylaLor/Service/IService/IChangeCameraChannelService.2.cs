/*
 * Refit client for per-vehicle camera channel settings. It reads a vehicle's channel configuration
 * and manages the company's channel categories with add, edit and remove calls, each returning a
 * CameraChannelCategoryResult. It also saves, resets or copies a vehicle's configuration with a
 * bool result. Every call except the category list posts its request object as the body.
 */
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService;

public interface IChangeCameraChannelService
{
    [Post("/api/v1/camerachannel/getvehiclechannelconfig")]
    Task<ResponseBase<VehicleCameraConfigResponse>> GetListVehicleCameraConfig([Body] VehicleCameraConfigRequest request);
    
    /// <summary>
    /// The one GET here: companyId and languageId are sent as query-string values because the route
    /// has no placeholders.
    /// </summary>
    [Get("/api/v1/camerachannel/getchannelcategory")]
    Task<ResponseBase<List<CameraChannelCategoryResponse>>> GetListCameraChannelCategory(int companyId, int languageId);
    
    [Post("/api/v1/camerachannel/addchannelcategory")]
    Task<ResponseBase<CameraChannelCategoryResult>> AddCameraChannelCategory([Body] AddCameraChannelCategoryRequest request);
    
    [Post("/api/v1/camerachannel/editchannelcategory")]
    Task<ResponseBase<CameraChannelCategoryResult>> EditCameraChannelCategory([Body] EditCameraChannelCategoryRequest request);
    
    [Post("/api/v1/camerachannel/removechannelcategory")]
    Task<ResponseBase<CameraChannelCategoryResult>> DeleteCameraChannelCategory([Body] DeleteCameraChannelCategoryRequest request);
    
    [Post("/api/v1/camerachannel/insertconfigvehicle")]
    Task<ResponseBase<bool>> SaveVehicleCameraConfig([Body] AddVehicleCameraConfigRequest request);
    
    [Post("/api/v1/camerachannel/resetconfigvehicle")]
    Task<ResponseBase<bool>> ResetVehicleCameraConfig([Body] DeleteVehicleCameraConfigRequest request);
    
    [Post("/api/v1/camerachannel/resetconfigvehicle")]
    Task<ResponseBase<bool>> CopyVehicleCameraConfig([Body] CopyVehicleCameraConfigRequest request);
}
