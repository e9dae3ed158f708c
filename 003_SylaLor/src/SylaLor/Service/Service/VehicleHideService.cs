/*
 * Loads error types and vehicle hide history, and sends hide requests, by awaiting the matching
 * calls on an IVehicleHideService instance built once by RestServiceFactory.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SylaLor.Service.IService;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Entities.RequestEntity;
using PelleNix.Service;
using Refit;

namespace SylaLor.Service.Service
{
    public class VehicleHideService : IVehicleHideService
    {
        /// <summary>
        /// Set once in the constructor and shared by all three methods.
        /// </summary>
        private readonly IVehicleHideService _vehicleHideService;
        public VehicleHideService()
        {
            _vehicleHideService = RestServiceFactory.CreateService<IVehicleHideService>();
        }

        public async Task<ResponseBase<List<ErrorTypesResponse>>> GetListErrorType()
        {
            return await _vehicleHideService.GetListErrorType();
        }

        public async Task<ResponseBase<List<VehicleHideHistoryResponse>>> GetListVehicleHideHistory([Body] VehiceHideHistoryRequest request)
        {
            return await _vehicleHideService.GetListVehicleHideHistory(request);
        }

        /// <summary>
        /// Returns the inner service's bool response as is; a false or failed result is not retried
        /// or logged here.
        /// </summary>
        public async Task<ResponseBase<bool>> SendHideVehicle([Body] SendVehicleHideRequest request)
        {
            return await _vehicleHideService.SendHideVehicle(request);
        }
    }
}
