/*
 * Paged query for one driver's alerts; both dates are nullable, so a request can leave either
 * bound of the range unset.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class AlertOnlineDriverRequest
    {
        public Guid UserID { get; set; }
        public int CompanyID { get; set; }
        public int DriverID { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
    }
}
