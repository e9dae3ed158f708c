/*
 * Sets a vehicle's Wi-Fi hotspot name and password, finding the vehicle by plate and XNCode.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class SetHotspotRequest
    {
        public string VehiclePlate { get; set; }
        public string WifiName { get; set; }
        public string WifiPassword { get; set; }
        public int XNCode { get; set; }
    }
}
