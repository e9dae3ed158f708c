/*
 * Paged alert query for a company and user over vehicles listed in one string; either nullable
 * date may be left unset.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class AlertGetRequest
    {
        public int CompanyID { get; set; }
        public Guid UserID { get; set; }
        public string ListVehicleIDs { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
    }
}
