/*
 * Paged expense query for a company, a date range and vehicle long IDs; FK_ExpenseCategoryID is
 * nullable, so the category can be left unset.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class ExpenseRequest
    {
        public int FK_CompanyID { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public List<long> VehicleIDs { get; set; }
        public Guid? FK_ExpenseCategoryID { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
    }
}
