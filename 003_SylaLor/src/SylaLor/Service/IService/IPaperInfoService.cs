/*
 * Declares Refit endpoints for vehicle papers of three kinds (registration, insurance and sign),
 * plus their category lists, per-company listings and per-vehicle lookups. Inserts go out as POST
 * and updates as PUT, each with the same request type sent as the body, so one request object
 * serves both. Every insert and update returns a ModifyPaperResponse.
 */
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService
{
    public interface IPaperInfoService
    {
        [Get($"/api/v1/papercategory/getpapercategory")]
        Task<ResponseBase<List<PaperTypeResponse>>> GetListPaperType();

        [Post($"/api/v1/paperinfo/insertpaperinforegistry")]
        Task<ResponseBase<ModifyPaperResponse>> InsertRegistration([Body] RegistrationRequest data);
        [Post($"/api/v1/paperinfo/insertpaperinfoinsurrance")]
        Task<ResponseBase<ModifyPaperResponse>> InsertInsurance([Body] InsuranceRequest data);
        [Post($"/api/v1/paperinfo/insertpaperinfosign")]
        Task<ResponseBase<ModifyPaperResponse>> InsertCabSign([Body] CabSignRequest data);

        [Get($"/api/v1/paperinsurancecategory/getpaperinsurancecategory")]
        Task<ResponseBase<List<InsuranceTypeResponse>>> GetListInsuranceType([Query] int companyID);

        [Put($"/api/v1/paperinfo/updatepaperinforegistry")]
        Task<ResponseBase<ModifyPaperResponse>> UpdateRegistration([Body] RegistrationRequest data);
        [Put($"/api/v1/paperinfo/updatepaperinfoinsurrance")]
        Task<ResponseBase<ModifyPaperResponse>> UpdateInsurance([Body] InsuranceRequest data);

        [Put($"/api/v1/paperinfo/updatepaperinfosign")]
        Task<ResponseBase<ModifyPaperResponse>> UpdateCabSign([Body] CabSignRequest data);

        /// <summary>
        /// Sort options default to 0, so a caller that omits them still sends orderBy=0 and
        /// sortOrder=0 in the query string.
        /// </summary>
        [Get($"/api/v1/paperinfo/getpaperinfobycompanyid")]
        Task<ResponseBase<List<PaperResponse>>> GetListPaper([Query] int fK_CompanyID, [Query] int? orderBy = 0, [Query] int? sortOrder = 0);

        [Get($"/api/v1/paperinfo/gethistorypaperinfobycompanyid")]
        Task<ResponseBase<List<PaperHistoryResponse>>> GetListPaperHistory([Query]  int fK_CompanyID, [Query] int? pageSize = 0, [Query] int? pageIndex = 0, [Query] int? orderBy = 0, [Query] int? sortOrder = 0);

        /// <summary>
        /// Returns a nullable date, so the result can carry no value rather than a default date.
        /// The integer paperCategoryType chooses which kind of paper is looked up.
        /// </summary>
        [Get($"/api/v1/paperinfo/getexpiredatebyvehicle")]
        Task<ResponseBase<DateTime?>> GetLastPaperDateByVehicle([Query] long fK_VehicleID, [Query] int paperCategoryType, [Query] int fK_CompanyID);

        [Get($"/api/v1/paperinfo/getpaperinfobyvehicle")]
        Task<ResponseBase<PaperDetailResponse>> GetLastPaperByVehicle([Query] long fK_VehicleID, [Query] int paperCategoryType, [Query] int fK_CompanyID);
    }
}
