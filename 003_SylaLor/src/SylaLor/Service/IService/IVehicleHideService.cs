/*
 * Declares Refit calls to read vehicle hide history, list error types, and post a vehicle flag
 * change. The history route is under api/v2, while the others are under v1.
 */
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService
{
    public interface IVehicleHideService
    {
        #region API VEHICLE HIDE
        [Post($"/api/v2/vehicles/gethidevehiclehistory")]
        Task<ResponseBase<List<VehicleHideHistoryResponse>>> GetListVehicleHideHistory([Body] VehiceHideHistoryRequest request);

        [Get($"/api/v1/vehicles/getvehiclehideerrortype")]
        Task<ResponseBase<List<ErrorTypesResponse>>> GetListErrorType();
        [Post($"/api/v1/vehicles/updatevehicleflag")]
        Task<ResponseBase<bool>> SendHideVehicle([Body] SendVehicleHideRequest request);
        #endregion
    }
}
