/*
 * Asks for a company's driver rankings between two dates sent as strings rather than DateTime.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class KpiDriverRankDataByMonthRequest
    {
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public int CompanyID { get; set; }
    }
}
