/*
 * Company, user and a vehicle ID string, the same three fields as the user alert count.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class GetCountAlertPassengerRequest
    {
        public int CompanyID { get; set; }
        public Guid UserID { get; set; }
        public string ListVehicleIDs { get; set; }
    }
}
