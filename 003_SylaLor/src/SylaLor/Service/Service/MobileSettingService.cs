/*
 * Forwards mobile configuration and app-version calls to an IMobileSettingService instance made
 * once by RestServiceFactory: reading configs, reading one or all versions of an app, adding and
 * editing versions, registering a device and fetching a company's partner config. Every method
 * awaits the inner call and returns its response untouched.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SylaLor.Service.IService;
using SylaLor.Entities.ResponseEntity;
using PelleNix.Service;
using SylaLor.Entities.RequestEntity;
using PelleNix.Utilities.Logger;
using System;
using Refit;

namespace SylaLor.Service.Service
{
    public class MobileSettingService : IMobileSettingService
    {
        private readonly IMobileSettingService _mobileSettingService;
        public MobileSettingService()
        {
            _mobileSettingService = RestServiceFactory.CreateService<IMobileSettingService>();
        }

        public async Task<ResponseBase<List<Configuration>>> GetAllMobileConfigs(int appID)
        {
            return await _mobileSettingService.GetAllMobileConfigs(appID);
        }

        /// <summary>
        /// The OS string is passed as given; neither null nor letter case is checked here.
        /// </summary>
        public async Task<ResponseBase<MobileAppVersionResponse>> GetMobileAppVersion(int fK_AppID, string oS)
        {
            return await _mobileSettingService.GetMobileAppVersion(fK_AppID, oS);
        }
        
        public async Task<ResponseBase<List<MobileAppVersionResponse>>> GetListMobileAppVersion(int fK_AppID)
        {
            return await _mobileSettingService.GetListMobileAppVersion(fK_AppID);
        }
        
        public async Task<ResponseBase<bool>> AddMobileAppVersion(AddMobileAppVersionRequest request)
        {
            return await _mobileSettingService.AddMobileAppVersion(request);
        }

        public async Task<ResponseBase<bool>> EditMobileAppVersion(EditMobileAppVersionRequest request)
        {
            return await _mobileSettingService.EditMobileAppVersion(request);
        }

        /// <summary>
        /// The Refit [Body] attribute has no effect on this direct call. The request object is
        /// handed over as is, and whether to insert or update is not decided here.
        /// </summary>
        public async Task<ResponseBase<bool>> InsertOrUpdateAppDevice([Body] AppDeviceRequest request)
        {
            return await _mobileSettingService.InsertOrUpdateAppDevice(request);
        }
        public async Task<ResponseBase<PartnersConfiguration>> GetPartnerConfigByCompanyID(int companyID)
        {
            return await _mobileSettingService.GetPartnerConfigByCompanyID(companyID);
        }
    }
}
