/*
 * Gets a company's station locations by forwarding the call to an IStationLocationService instance
 * that RestServiceFactory builds once, in the parameterless constructor. The result is returned
 * unchanged, even when the response is null.
 */
using PelleNix.Service;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Refit;

namespace SylaLor.Service.Service
{
    public class StationLocationService:IStationLocationService
    {
        #region variable

        private readonly IStationLocationService _stationLocationService;

        #endregion
        #region contructor
        public StationLocationService() 
        {
            _stationLocationService = RestServiceFactory.CreateService<IStationLocationService>();
        }
        #endregion

        #region method

        /// <summary>
        /// Awaits the inner call without any try/catch, so its exceptions reach the caller
        /// unchanged.
        /// </summary>
        public async Task<ResponseBase<List<LocationStationResponse>?>?> GetListLocationStation([Query] int companyID)
        {
            return await _stationLocationService.GetListLocationStation(companyID);
        }

        #endregion
    }
}
