/*
 * A vehicle paper record keyed by a Guid: its number, its issue and expiry dates, how many days
 * before expiry to alert, and a description.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class CabSignRequest
    {
        public Guid Id { get; set; }
        public string PaperNumber { get; set; }
        public DateTime DateOfIssue { get; set; }
        public DateTime ExpireDate { get; set; }
        public int DayOfAlertBefore { get; set; }
        public string Description { get; set; }
        public long FK_VehicleID { get; set; }
        public int FK_CompanyID { get; set; }
    }
}
