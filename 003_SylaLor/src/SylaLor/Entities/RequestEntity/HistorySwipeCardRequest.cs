/*
 * Paged card swipe history for one vehicle in one company, between FromDate and ToDate.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class HistorySwipeCardRequest
    {
        public int FK_CompanyID { get; set; }
        public long FK_VehicleID { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
    }
}
