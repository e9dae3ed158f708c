/*
 * Refit HTTP client for vehicle endpoints. Refit builds the implementation at runtime, and each
 * call sends one request to the path on its attribute, relative to the client's base address. POST
 * methods serialize their [Body] argument as the request body, while GET methods put [Query]
 * arguments in the query string. Replies are deserialized into ResponseBase.
 */
using SylaLor.Entities;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService
{
    public interface IVehicleOnlineService
    {
        [Post("/api/v1/vehicleonline/getlistvehicleonline")]
        Task<ResponseBase<List<VehicleOnline>>> GetListVehicleOnline([Body] VehicleOnlineRequest request);

        /// <summary>
        /// Query keys are taken from the parameter names as written, so the request carries userid
        /// and companyID, and renaming a parameter changes the key sent to the server.
        /// </summary>
        [Get("/api/v1/vehicles/getlistgroups")]
        Task<ResponseBase<List<VehicleGroupRespone>>> GetListVehicleGroup([Query] Guid userid, [Query] int companyID);

        [Post("/api/v1/vehicleonline/getvehicledetail")]
        Task<ResponseBase<VehicleDetailResponse>> GetVehicleDetail([Body] DetailVehicleRequest request);

        [Post("/api/v1/vehicleonline/getdevicedetail")]
        Task<ResponseBase<VehicleDetailDeviceResponse>> GetVehicleDetailDevice([Body] DetailVehicleRequest request);

        [Get("/api/v1/vehicles/getlistexpired")]
        Task<ResponseBase<List<VehicleDebtMoneyResponse>>> GetListVehicleDebtMoney([Query] Guid userID);

        [Get("/api/v1/vehicles/getallvehiclefree")]
        Task<ResponseBase<List<VehicleFeeResponse>>> GetListVehicleFee([Query] Guid userID);

        [Get("/api/v1/vehicles/countexpired")]
        Task<ResponseBase<int>> GetCountVehicleDebtMoney([Query] Guid userID);

        [Post("/api/v1/vehicles/getlistcompanyidbykeyword")]
        Task<ResponseBase<List<Company>>> GetListCompanyByKeyword([Body] SearchCompanyRequest searchCompanyRequest);
    }
}
