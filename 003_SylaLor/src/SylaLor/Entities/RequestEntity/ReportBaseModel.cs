/*
 * Gives the shared shape of a report query: company, vehicle ids packed into one string, a date
 * range and paging.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class ReportBaseModel
    {
        public int CompanyID { get; set; }
        public string VehicleIDs { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
    }
}
