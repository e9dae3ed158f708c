/*
 * Sends a list of VehicleCameraConfig entries for one vehicle, with its company, XNCode and the
 * acting user.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class AddVehicleCameraConfigRequest
    {
        public long VehicleId { get; set; }
        public int CompanyID { get; set; }
        public int XNCode { get; set; }
        public Guid UserID { get; set; }
        public List<VehicleCameraConfig> ListConfig { get; set; }
    }
}
