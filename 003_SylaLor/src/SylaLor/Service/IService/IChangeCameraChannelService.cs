using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService;

/// <summary>
/// Service interface cho API thay đổi kênh camera
/// </summary>
public partial interface IChangeCameraChannelService
{
    /// <summary>
    /// Lấy danh sách cấu hình camera của phương tiện
    /// </summary>
    [Post("/api/Vehicle/getlistvehiclecameraconfig")]
    Task<ResponseBase<VehicleCameraConfigResponse>> GetListVehicleCameraConfig([Body] VehicleCameraConfigRequest request);

    /// <summary>
    /// Lấy danh sách loại kênh camera
    /// </summary>
    [Post("/api/Vehicle/getlistcamerachannelcategory")]
    Task<ResponseBase<List<CameraChannelCategoryResponse>>> GetListCameraChannelCategory(
        [Query] int companyId, 
        [Query] int languageId);
}
