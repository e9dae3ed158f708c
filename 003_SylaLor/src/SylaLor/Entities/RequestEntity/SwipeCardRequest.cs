/*
 * Records a driver card swipe on a company vehicle, giving the driver's id, name and license and
 * the user.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class SwipeCardRequest
    {
        public int FK_CompanyID { get; set; }
        public long FK_VehicleID { get; set; }
        public int DriverID { get; set; }
        public string DriverName { get; set; }
        public string DriverLicense { get; set; }
        public Guid UserID { get; set; }
    }
}
