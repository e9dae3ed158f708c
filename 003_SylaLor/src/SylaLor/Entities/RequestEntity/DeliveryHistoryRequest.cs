/*
 * Delivery history query for one company over a date range.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class DeliveryHistoryRequest
    {
        public int CompanyID { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
    }
}
