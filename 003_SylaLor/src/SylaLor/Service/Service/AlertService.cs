/*
 * Implements the alert interface by delegating every method to a second implementation of the same
 * interface, which RestServiceFactory builds in the constructor. Each method awaits that client
 * and returns its ResponseBase as received, with no checks, mapping or caching, so exceptions from
 * the client reach the caller. The methods cover alert types, reading and handling alerts,
 * per-user alert configuration, counts, SOS sending and driver-side lists. Calls share no state
 * beyond the one client field.
 */
using PelleNix.Service;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Refit;


namespace SylaLor.Service.Service
{
    public class AlertService : IAlertService
    {
        /// <summary>
        /// Set only in the constructor and never reassigned. It is typed as the interface this
        /// class implements, so calls go to the factory's object and not back into this class.
        /// </summary>
        private readonly IAlertService _alertService;
        public AlertService()
        {            
            _alertService = RestServiceFactory.CreateService<IAlertService>();
        }

        public async Task<ResponseBase<List<AlertTypeResponse>>> GetAlertTypeByUserIDAsync(int CompanyID, Guid UserID)
        {
            return await _alertService.GetAlertTypeByUserIDAsync(CompanyID, UserID);
        }
        /// <summary>
        /// No field of the request is checked here, so an empty or null request is forwarded as
        /// given.
        /// </summary>
        public async Task<ResponseBase<bool>> ReadAllAlertAsync(StatusAlertRequest request)
        {
            return await _alertService.ReadAllAlertAsync(request);
        } 

        public async Task<ResponseBase<List<AlertOnlineDetailResponse>>> GetListAlertOnlineAsync(AlertGetRequest request) 
        {
            return await _alertService.GetListAlertOnlineAsync(request);  
        }

        public async Task<ResponseBase<bool>> HandleAlertAsync(StatusAlertModelRequest request)
        {
            return await _alertService.HandleAlertAsync(request);
        }

        public async Task<ResponseBase<List<AlertTypeResponse>>> GetAlertTypeAsync(int CompanyID)
        {
            return await _alertService.GetAlertTypeAsync(CompanyID);
        }

        public async Task<ResponseBase<List<AlertUserConfigurationsResponse>>> GetAllAlertUserConfigurations(Guid userId)
        {
            return await _alertService.GetAllAlertUserConfigurations(userId);
        }
        public async Task<ResponseBase<bool>> DeleteAlertUserConfig(DeleteAlertUserConfigurationRequest request)
        {
            return await _alertService.DeleteAlertUserConfig(request);
        }
        public async Task<ResponseBase<AlertUserConfigurationUpdateResponse>> SendAlertUserConfig(AlertUserConfigurationsRequest request)
        {
            return await _alertService.SendAlertUserConfig(request);
        }

        public async Task<ResponseBase<int>> GetCountAlert(GetCountAlertByUserIDRequest request)
        {
            return await _alertService.GetCountAlert(request);
        }
        public async Task<ResponseBase<bool>> SendAlertSOS(AlertSOSRequest request)
        {
            return await _alertService.SendAlertSOS(request);
        }
        public async Task<ResponseBase<AlertUserConfigurationsResponse>> GetAlertUserConfigurations(Guid userId)
        {
            return await _alertService.GetAlertUserConfigurations(userId);
        }

		public async Task<ResponseBase<AlertMaskResponse>> GetAlertMaskDetail(Guid userId)
		{
			return await _alertService.GetAlertMaskDetail(userId);
		}

		/// <summary>
		/// The filter string and code are passed through without parsing. The response type is the
		/// same as GetAlertDetail's, but the alert is looked up by filter rather than by detail ID.
		/// </summary>
		public async Task<ResponseBase<AlertOnlineDetailResponse>> GetAlertDetailFirebase(int companyID, string filterString, int XnCode)
        {
            return await _alertService.GetAlertDetailFirebase(companyID, filterString, XnCode);
        }

        public async Task<ResponseBase<AlertOnlineDetailResponse>> GetAlertDetail(int alertDetailID, int companyID, int XnCode)
        {
            return await _alertService.GetAlertDetail(alertDetailID, companyID, XnCode);
        }

        /// <summary>
        /// The driver-side list and the count in the next method take their own request types and
        /// are forwarded the same way as the user-side ones.
        /// </summary>
        public async Task<ResponseBase<List<AlertOnlineDetailResponse>>> GetListAlertOnlineDriver(AlertOnlineDriverRequest request)
        {
			return await _alertService.GetListAlertOnlineDriver(request);
        }

        public async Task<ResponseBase<int>> GetAlertCountDriver(AlertCountDriverRequest request)
        {
            return await _alertService.GetAlertCountDriver(request);
        }
    }
}
