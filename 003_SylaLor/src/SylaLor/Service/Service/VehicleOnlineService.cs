/*
 * Provides calls for vehicle groups, online vehicles, vehicle details, debts, fees and company
 * search. Each call is forwarded to an IVehicleOnlineService that RestServiceFactory creates in
 * the constructor. Every method awaits the inner call with its own arguments and returns the
 * response unchanged. Nulls, including any null items inside the lists, and exceptions go straight
 * to the caller.
 */
using PelleNix.Service;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Refit;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SylaLor.Service.Service
{
    public class VehicleOnlineService : IVehicleOnlineService
    {
        #region variable
        /// <summary>
        /// Created once per instance. If the factory throws, the exception surfaces from the
        /// constructor.
        /// </summary>
        private readonly IVehicleOnlineService _vehicleOnlineService;
        #endregion
        #region contructor
        public VehicleOnlineService()
        {
            _vehicleOnlineService = RestServiceFactory.CreateService<IVehicleOnlineService>();
        }
        #endregion

        #region method

        public async Task<ResponseBase<List<VehicleGroupRespone>?>?> GetListVehicleGroup(Guid userid, int companyID)
        {
            return await _vehicleOnlineService.GetListVehicleGroup(userid, companyID);
        }

        public async Task<ResponseBase<List<VehicleOnline>?>?> GetListVehicleOnline( VehicleOnlineRequest request)
        {
            return await _vehicleOnlineService.GetListVehicleOnline(request);
        }
        public async Task<ResponseBase<VehicleDetailResponse?>?> GetVehicleDetail(DetailVehicleRequest request)
        {
            return await _vehicleOnlineService.GetVehicleDetail(request);
        }
        /// <summary>
        /// Takes the same DetailVehicleRequest as GetVehicleDetail but returns a device-specific
        /// response type.
        /// </summary>
        public async Task<ResponseBase<VehicleDetailDeviceResponse?>?> GetVehicleDetailDevice(DetailVehicleRequest request)
        {
            return await _vehicleOnlineService.GetVehicleDetailDevice(request);
        }
        /// <summary>
        /// The list type allows null entries, so callers must check each item as well as the list
        /// itself.
        /// </summary>
        public async Task<ResponseBase<List<VehicleDebtMoneyResponse?>?>?> GetListVehicleDebtMoney(Guid userID)
        {
            return await _vehicleOnlineService.GetListVehicleDebtMoney(userID);
        }

        public async Task<ResponseBase<List<VehicleFeeResponse?>?>?> GetListVehicleFee(Guid userID)
        {
            return await _vehicleOnlineService.GetListVehicleFee(userID);
        }

        public async Task<ResponseBase<List<Company?>?>?> GetListCompanyByKeyword(SearchCompanyRequest searchCompanyRequest)
        {
            return await _vehicleOnlineService.GetListCompanyByKeyword(searchCompanyRequest);
        }

        /// <summary>
        /// Returns an int count for the user inside a ResponseBase that may be null.
        /// </summary>
        public async Task<ResponseBase<int>?> GetCountVehicleDebtMoney(Guid userID)
        {
            return await _vehicleOnlineService.GetCountVehicleDebtMoney(userID);
        }
        #endregion
    }
}
