/*
 * Forwards contract list and detail requests to a client built by RestServiceFactory for
 * IContractService, returning each awaited result unchanged.
 */
using PelleNix.Service;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Refit;

namespace SylaLor.Service.Service
{
    public class ContractService : IContractService
    {
        private readonly IContractService _contractService;

        /// <summary>
        /// Each ContractService makes its own client here and keeps it for all later calls.
        /// </summary>
        public ContractService()
        {
            _contractService = RestServiceFactory.CreateService<IContractService>();
        }

        public async Task<ResponseBase<List<ContractResponse>>> GetListContract([Body] ContractRequest request)
        {
            return await _contractService.GetListContract(request);
        }

        public async Task<ResponseBase<ContractDetailResponse>> GetContractDetail([Body] ContractDetailRequest request)
        {
            return await _contractService.GetContractDetail(request);
        }
    }
}
