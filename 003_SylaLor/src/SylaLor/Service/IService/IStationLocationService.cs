/*
 * Loads the landmark list for one company by GET, passing companyID as a query value.
 */
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService
{
    public interface IStationLocationService
    {
        [Get($"/api/v1/landmark/getlandmarkbycompanyid")]
        Task<ResponseBase<List<LocationStationResponse>>> GetListLocationStation([Query] int companyID);
    }
}
