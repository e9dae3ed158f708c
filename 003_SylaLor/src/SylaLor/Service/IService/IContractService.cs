/*
 * Refit client that posts a filter to list contracts and a detail request to fetch one contract's
 * details, with both replies wrapped in ResponseBase.
 */
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService;

public interface IContractService
{
    [Post("/api/v1/contract/getlistcontract")]
    Task<ResponseBase<List<ContractResponse>>> GetListContract([Body] ContractRequest request);
    
    [Post("/api/v1/contract/getcontractdetail")]
    Task<ResponseBase<ContractDetailResponse>> GetContractDetail([Body] ContractDetailRequest request);
}
