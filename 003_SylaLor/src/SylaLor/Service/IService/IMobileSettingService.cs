/*
 * Declares Refit HTTP client contracts for app version records, mobile configuration lists, device
 * registration and partner configuration. Refit generates the implementation, sending each call to
 * its relative path against a base address set where the client is built. Every result comes
 * wrapped in ResponseBase.
 */
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService
{
    public interface IMobileSettingService
    {
        #region Api default
        /// <summary>
        /// Neither parameter carries an attribute or appears in the path, so both go out as
        /// query-string values.
        /// </summary>
        [Get($"/api/v1/mobileappversion/getmobileappversion")]
        Task<ResponseBase<MobileAppVersionResponse>> GetMobileAppVersion(int fK_AppID, string oS);
        [Get($"/api/v1/mobileappversion/getlistmobileappversion")]
        Task<ResponseBase<List<MobileAppVersionResponse>>> GetListMobileAppVersion(int fK_AppID);
        [Post($"/api/v1/mobileappversion/addmobileappversion")]
        Task<ResponseBase<bool>> AddMobileAppVersion(AddMobileAppVersionRequest request);

        [Post($"/api/v1/mobileappversion/editmobileappversion")]
        Task<ResponseBase<bool>> EditMobileAppVersion(EditMobileAppVersionRequest request);

        [Get($"/api/v1/mobileconfigurations/getall")]
        Task<ResponseBase<List<Configuration>>> GetAllMobileConfigs(int appID);
        [Post($"/api/v1/appdevice/insertupdateappdevice")]
        Task<ResponseBase<bool>> InsertOrUpdateAppDevice([Body] AppDeviceRequest request);
        [Get($"/api/v1/partnerconfig/getpartnerconfigbycompanyid")]
        Task<ResponseBase<PartnersConfiguration>> GetPartnerConfigByCompanyID(int companyID);
        #endregion
    }
}
