/*
 * Forwards vehicle transport type calls to a REST client that RestServiceFactory creates for the
 * same interface, and returns each response unchanged. Because the class implements the interface
 * it wraps, callers can use either one through that interface.
 */
using PelleNix.Service;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Refit;

namespace SylaLor.Service.Service
{
    public class VehicleTransportTypeService : IVehicleTransportTypeService
    {
        private readonly IVehicleTransportTypeService _vehicleTransportTypeService;
        public VehicleTransportTypeService()
        {
            // The client is created once in the constructor and then reused by all three methods.
            _vehicleTransportTypeService = RestServiceFactory.CreateService<IVehicleTransportTypeService>();
        }

        public async Task<ResponseBase<List<VehicleBGTForwardStatusResponse>>> GetListBGTForwardStatus([Body] VehicleBGTForwardStatusRequest request)
        {
            // No extra handling here, so any exception from the client reaches the caller.
            return await _vehicleTransportTypeService.GetListBGTForwardStatus(request);
        }
        public async Task<ResponseBase<List<VehicleTransportTypeResponse>>> GetVehicleTransportTypeByVehicle([Body] List<VehicleTransportTypeRequest> request)
        {
            return await _vehicleTransportTypeService.GetVehicleTransportTypeByVehicle(request);
        }
        public async Task<ResponseBase<bool>> SaveVehicleTransportType([Body] BgtTransportTypeRequest request)
        {
            return await _vehicleTransportTypeService.SaveVehicleTransportType(request);
        }
    }
}
