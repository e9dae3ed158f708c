/*
 * Forwards expense import, expense type, expense list and delete requests to a client built by
 * RestServiceFactory for IExpenseService. Each result is awaited and returned unchanged, so client
 * exceptions reach the caller.
 */
using PelleNix.Service;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Refit;

namespace SylaLor.Service.Service
{
    public class ExpenseService : IExpenseService
    {
        private readonly IExpenseService _expenseService;

        public ExpenseService()
        {
            _expenseService = RestServiceFactory.CreateService<IExpenseService>();
        }


        public async Task<ResponseBase<bool>> ImportExpense([Body] ImportExpenseRequest request)
        {
            return await _expenseService.ImportExpense(request);
        }
        /// <summary>
        /// companyID comes before languageID. Both are int, so a swapped call still compiles and is
        /// forwarded as is.
        /// </summary>
        public async Task<ResponseBase<List<ExpenseTypeResponse>>> GetListExpenseType([Query] int companyID, [Query] int languageID)
        {
            return await _expenseService.GetListExpenseType(companyID, languageID);
        }
        public async Task<ResponseBase<List<ExpenseResponse>>> GetListExpense([Body] ExpenseRequest request)
        {
            return await _expenseService.GetListExpense(request);
        }
        public async Task<ResponseBase<bool>> DeleteExpense([Body] DeleteExpenseRequest request)
        {
            return await _expenseService.DeleteExpense(request);
        }
    }
}
