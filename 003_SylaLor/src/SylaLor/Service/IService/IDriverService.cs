/*
 * Refit client for company drivers. It lists drivers, users and cards by company ID through GET
 * query strings, and it creates, updates or deletes a driver through POST bodies that return
 * ModifyDriverResponse.
 */
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService;

public interface IDriverService
{
    /// <summary>
    /// The query parameter is named Fk_CompanyID, spelled exactly as the C# parameter, unlike
    /// companyID in the other calls.
    /// </summary>
    [Get("/api/v2/hrmemployees/getlistdriverbycompanyid")]
    Task<ResponseBase<List<DriverInfoResponse> >> GetListDriver(int  Fk_CompanyID);

    [Post("/api/v2/hrmemployees/insertorupdatehrmemployees")]
    Task<ResponseBase<ModifyDriverResponse>> ModifyDriver([Body] DriverModifyRequest request);

    [Post("/api/v2/hrmemployees/deletehrmemployees")]
    Task<ResponseBase<ModifyDriverResponse>> DeleteDriver([Body] DriverDeleteRequest request);

    [Get("/api/v1/user/getlistuserbycompanyid")]
    Task<ResponseBase<List<DriverUserResponse>>> GetListUser(int companyID);

    [Get("/api/v1/hrmemployees/getlisthrmrfidbycompanyid")]
    Task<ResponseBase<List<DriverCardResponse>>> GetListCard(int companyID);
}
