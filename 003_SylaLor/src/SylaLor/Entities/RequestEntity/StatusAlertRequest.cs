/*
 * Asks for status alerts for a company user's vehicles, which are listed in one string, along with
 * a passenger flag.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class StatusAlertRequest
    {
        public int CompanyID { get; set; }
        public Guid UserID { get; set; }
        public string ListVehicleIDs { get; set; }
        public int Status { get; set; }
        public bool IsPassenger { get; set; }
    }
}
