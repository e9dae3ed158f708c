/*
 * Asks to turn a vehicle's engine on or off through IsTurnOn. It names the user, company, vehicle
 * and plate, and carries a password.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class SendEngineControlRequest
    {
        public Guid FK_UserID { get; set; }
        public int FK_CompanyID { get; set; }
        public long FK_VehicleID { get; set; }
        public string VehiclePlate { get; set; }
        public bool IsTurnOn { get; set; }
        public string Password { get; set; }
    }
}
