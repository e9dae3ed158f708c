/*
 * Declares the Refit contract for the alert API, covering alert types, counts, lists, detail
 * lookups, handling, SOS sending and per-user alert configuration. GET methods send their plain
 * arguments as query string values, and POST methods send one request object. Every call wraps the
 * server's payload in ResponseBase.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService
{
    public interface IAlertService
    {
        [Get("/api/v1/alert/getalerttypebycompanyid")]
        Task<ResponseBase<List<AlertTypeResponse>>> GetAlertTypeAsync(int CompanyID);
        /// <summary>
        /// Returns the same shape as GetAlertTypeAsync, but it is selected by both company ID and
        /// user ID, sent as query values.
        /// </summary>
        [Get("/api/v1/alert/getalerttypebyuserid")]
        Task<ResponseBase<List<AlertTypeResponse>>> GetAlertTypeByUserIDAsync(int CompanyID, Guid UserID);
        [Post("/api/v1/alert/getcountalert")]
        Task<ResponseBase<int>> GetCountAlert(GetCountAlertByUserIDRequest request);
        [Post("/api/v1/alert/getalert")]
        Task<ResponseBase<List<AlertOnlineDetailResponse>>> GetListAlertOnlineAsync(AlertGetRequest request);
        [Post("/api/v1/alert/handlealert")]
        Task<ResponseBase<bool>> HandleAlertAsync(StatusAlertModelRequest request);
        [Post("/api/v1/alert/sendalertsos")]
        Task<ResponseBase<bool>> SendAlertSOS(AlertSOSRequest request);
        [Get("/api/v1/alert/getalertuserconfigurationbyuserid")]
        Task<ResponseBase<AlertUserConfigurationsResponse>> GetAlertUserConfigurations(Guid userId);
        [Get("/api/v1/alert/getallalertuserconfigurationbyuserid")]
        Task<ResponseBase<List<AlertUserConfigurationsResponse>>> GetAllAlertUserConfigurations(Guid userId);
        /// <summary>
        /// One route covers both insert and update, so this call serves new and existing
        /// configurations alike.
        /// </summary>
        [Post("/api/v1/alert/insertorupdateuseralertconfignew")]
        Task<ResponseBase<AlertUserConfigurationUpdateResponse>> SendAlertUserConfig(AlertUserConfigurationsRequest request);
        [Post("/api/v1/alert/deleteuseralertconfig")]
        Task<ResponseBase<bool>> DeleteAlertUserConfig(DeleteAlertUserConfigurationRequest request);

        [Get("/api/v1/alert/getalertmaskdetail")]
        Task<ResponseBase<AlertMaskResponse>> GetAlertMaskDetail(Guid userId);
        /// <summary>
        /// Despite the read-all name, this posts a StatusAlertRequest to the route for handling
        /// multiple alerts.
        /// </summary>
        [Post("/api/v1/alert/handlemultiplealert")]
        Task<ResponseBase<bool>> ReadAllAlertAsync(StatusAlertRequest request);

        /// <summary>
        /// Finds an alert by a filter string rather than by ID. GetAlertDetail does the lookup by
        /// alertDetailID instead.
        /// </summary>
        [Get("/api/v1/alert/getalertdetail")]
        Task<ResponseBase<AlertOnlineDetailResponse>> GetAlertDetailFirebase(int companyID, string filterString, int XnCode);

        [Get("/api/v1/alert/getalertdetailbyid")]
        Task<ResponseBase<AlertOnlineDetailResponse>> GetAlertDetail(int alertDetailID, int companyID, int XnCode);

        /// <summary>
        /// These are the driver versions of the online list and count, and each takes its own
        /// request type.
        /// </summary>
        [Post("/api/v1/alert/getalertdriverid")]
        Task<ResponseBase<List<AlertOnlineDetailResponse>>> GetListAlertOnlineDriver(AlertOnlineDriverRequest request);
        [Post("/api/v1/alert/getcountalertdriverid")]
        Task<ResponseBase<int>> GetAlertCountDriver(AlertCountDriverRequest request);
    }
}
