/*
 * Declares Refit calls that submit a consultation registration, which returns an integer, and load
 * province and transport-type lists, each taking culture as a query value.
 */
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService
{
    public interface IRegisterConsultService
    {
        [Post("/api/v1/registryadvisory/insertregistryadvisory")]
        Task<ResponseBase<int>> SendRegisterConsult([Body] RegisterConsultRequest request);

        [Get($"/api/category/getlistprovinces")]
        Task<ResponseBase<List<ProvinceResponse>>> GetListProvinces([Query] string culture);

        [Get($"/api/category/getlisttransporttypes")]
        Task<ResponseBase<List<TransportTypeResponse>>> GetListTransportTypes([Query] string culture);
    }
}
