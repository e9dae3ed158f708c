/*
 * Filters a user's issues in one company by date range, support category code, vehicle, vehicle
 * groups and ticket status, in a given language, one page at a time.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class IssueFilterRequest
    {
        public Guid UserID { get; set; }
        public int CompanyID { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public string SupportCategoryCode { get; set; }
        public long VehicleID { get; set; }
        public List<int> VehicleGroupIDs { get; set; }
        public int TicketStatus { get; set; }
        public int LanguageID { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
    }
}
