/*
 * Forwards three passenger-alert queries (a count, a list and one detail) to a client of the same
 * interface that RestServiceFactory creates when the object is built, and returns each result
 * untouched.
 */
using PelleNix.Service;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Refit;

namespace SylaLor.Service.Service
{
    public class AlertPassengerService: IAlertPassengerService
    {
        private readonly IAlertPassengerService _alertPassengerService;
        /// <summary>
        /// The client is created once per instance here, so with the scoped registration each scope
        /// gets its own client.
        /// </summary>
        public AlertPassengerService()
        {            
            _alertPassengerService = RestServiceFactory.CreateService<IAlertPassengerService>();
        }

        public async Task<ResponseBase<int>> GetCountAlertPassenger([Body]GetCountAlertPassengerRequest request)
        {
            return await _alertPassengerService.GetCountAlertPassenger(request);
        }

        public async Task<ResponseBase<List<AlertPassengerResponse>>> GetListAlertPassenger([Body]GetListAlertPassengerRequest request)
        {
            return await _alertPassengerService.GetListAlertPassenger(request);
        }
        /// <summary>
        /// The nullable code is passed on as is, so a null value reaches the client unchanged.
        /// </summary>
        public async Task<ResponseBase<AlertPassengerResponse>> GetDetailAlertPassenger([Query]int alertDetailID, [Query]int companyID, [Query] int? xNCode)
        {
            return await _alertPassengerService.GetDetailAlertPassenger(alertDetailID, companyID, xNCode);
        }
    }
}
