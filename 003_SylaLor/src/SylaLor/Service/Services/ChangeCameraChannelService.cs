/*
 * Wraps the two IChangeCameraChannelService calls so that failures come back as data instead of
 * exceptions. Each method first runs ApiValidateToken.CheckValidateToken and then awaits the
 * RefitService call. An exception from either step is caught and returned as a ResponseBase with
 * CodeNumber 500 and the exception message in CodeString.
 */
using PelleNix.Service;
using PelleNix.Service.Utilities;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Refit;

namespace SylaLor.Service.Services;

/// <summary>
/// Service implementation cho thay đổi kênh camera
/// </summary>
public class ChangeCameraChannelService : IChangeCameraChannelService
{
    /// <summary>
    /// Lấy danh sách cấu hình camera của phương tiện
    /// </summary>
    public async Task<ResponseBase<VehicleCameraConfigResponse>> GetListVehicleCameraConfig(VehicleCameraConfigRequest request)
    {
        try
        {
            // Runs before the request, so if it throws, the HTTP call is skipped and control goes
            // to the catch below.
            ApiValidateToken.CheckValidateToken();

            return await RefitService.IChangeCameraChannelService.GetListVehicleCameraConfig(request);
        }
        catch (Exception ex)
        {
            // Data is null here, so callers must check it before use. Any failure that arrives as
            // an exception is reported as 500, even one caused by, for example, a 404 status.
            return new ResponseBase<VehicleCameraConfigResponse>
            {
                CodeNumber = 500,
                CodeString = ex.Message,
                Data = null,
                TotalRow = 0
            };
        }
    }

    /// <summary>
    /// Lấy danh sách loại kênh camera
    /// </summary>
    public async Task<ResponseBase<List<CameraChannelCategoryResponse>>> GetListCameraChannelCategory(int companyId, int languageId)
    {
        try
        {
            ApiValidateToken.CheckValidateToken();

            return await RefitService.IChangeCameraChannelService.GetListCameraChannelCategory(companyId, languageId);
        }
        catch (Exception ex)
        {
            // Unlike the config call, Data is an empty list here, so callers can enumerate it
            // without a null check, and TotalRow 0 agrees with that empty list.
            return new ResponseBase<List<CameraChannelCategoryResponse>>
            {
                CodeNumber = 500,
                CodeString = ex.Message,
                Data = new List<CameraChannelCategoryResponse>(),
                TotalRow = 0
            };
        }
    }
}
