/*
 * Passes vehicle camera configuration and camera channel category requests through to a client
 * that RestServiceFactory builds for IChangeCameraChannelService. Each method awaits the
 * same-named call on that client with the same arguments and returns the ResponseBase it gets. The
 * class does no checks or error handling of its own, so exceptions from the client reach the
 * caller. Add, edit and delete of categories all return a CameraChannelCategoryResult wrapped the
 * same way.
 */
using PelleNix.Service;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Entities.Enums;
using SylaLor.Service.IService;
using Refit; // quan trọng

namespace SylaLor.Service.Service
{
    public class ChangeCameraChannelService : IChangeCameraChannelService
    {
        /// <summary>
        /// Must hold the factory's client and not a ChangeCameraChannelService, or each method
        /// would forward to itself.
        /// </summary>
        private readonly IChangeCameraChannelService _changeCameraChannelService;

        public ChangeCameraChannelService()
        {
            _changeCameraChannelService = RestServiceFactory.CreateService<IChangeCameraChannelService>();
        }

        public async Task<ResponseBase<VehicleCameraConfigResponse>> GetListVehicleCameraConfig(VehicleCameraConfigRequest request)
        {            return await _changeCameraChannelService.GetListVehicleCameraConfig(request);
        }

        /// <summary>
        /// companyId and languageId are passed in this order. Since both are int, nothing catches
        /// them being swapped at a call site.
        /// </summary>
        public async Task<ResponseBase<List<CameraChannelCategoryResponse>>> GetListCameraChannelCategory(int companyId, int languageId)
        {
            return await _changeCameraChannelService.GetListCameraChannelCategory(companyId, languageId);
        }

        public async Task<ResponseBase<CameraChannelCategoryResult>> AddCameraChannelCategory(AddCameraChannelCategoryRequest request)
        {
            return await _changeCameraChannelService.AddCameraChannelCategory(request);
        }

        public async Task<ResponseBase<CameraChannelCategoryResult>> EditCameraChannelCategory(EditCameraChannelCategoryRequest request)
        {
            return await _changeCameraChannelService.EditCameraChannelCategory(request);
        }

        public async Task<ResponseBase<CameraChannelCategoryResult>> DeleteCameraChannelCategory(DeleteCameraChannelCategoryRequest request)
        {
            return await _changeCameraChannelService.DeleteCameraChannelCategory(request);
        }

        public async Task<ResponseBase<bool>> SaveVehicleCameraConfig(AddVehicleCameraConfigRequest request)
        {
            return await _changeCameraChannelService.SaveVehicleCameraConfig(request);
        }

        /// <summary>
        /// Reset and copy forward their request objects unchanged and return only the client's bool
        /// result.
        /// </summary>
        public async Task<ResponseBase<bool>> ResetVehicleCameraConfig([Body] DeleteVehicleCameraConfigRequest request)
        {
            return await _changeCameraChannelService.ResetVehicleCameraConfig(request);
        }

        public async Task<ResponseBase<bool>> CopyVehicleCameraConfig([Body] CopyVehicleCameraConfigRequest request)
        {
            return await _changeCameraChannelService.CopyVehicleCameraConfig(request);
        }
    }
}
