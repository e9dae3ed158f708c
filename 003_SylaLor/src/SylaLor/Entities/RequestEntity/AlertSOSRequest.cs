/*
 * Names a company, a vehicle by its long ID, and the user.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class AlertSOSRequest
    {
        public int FK_CompanyID { get; set; }
        public long FK_VehicleID { get; set; }
        public Guid UserID { get; set; }
    }
}
