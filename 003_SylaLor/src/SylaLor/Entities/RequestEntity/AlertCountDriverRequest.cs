/*
 * Identifies one driver by user, company and DriverID for an alert count.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class AlertCountDriverRequest
    {
        public Guid UserID { get; set; }
        public int CompanyID { get; set; }
        public int DriverID { get; set; }
    }
}
