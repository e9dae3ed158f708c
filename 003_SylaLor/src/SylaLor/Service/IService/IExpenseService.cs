/*
 * Refit client for expenses: it posts new expenses, searches them with an ExpenseRequest body and
 * deletes several at once. It also reads the company's expense categories by company and language
 * ID.
 */
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Refit;

namespace SylaLor.Service.IService;

public interface IExpenseService
{
    [Post("/api/v1/expenses/insert")]
    Task<ResponseBase<bool>> ImportExpense([Body] ImportExpenseRequest request);

    [Get("/api/v1/expenses/getlistexpensescategorybycompany")]
    Task<ResponseBase<List<ExpenseTypeResponse>>> GetListExpenseType(int companyID , int languageID );

    [Post("/api/v1/expenses/searchexpenses")]
    Task<ResponseBase<List<ExpenseResponse>>> GetListExpense([Body] ExpenseRequest request);

    [Post("/api/v1/expenses/deletemultiple")]
    Task<ResponseBase<bool>> DeleteExpense([Body] DeleteExpenseRequest request);
}
