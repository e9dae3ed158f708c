/*
 * Looks up camera packages for vehicles given both as plate strings and as numeric ids.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class PackageCameraRequest
    {
        public List<string> LstPlate { get; set; }
        public int XNCode { get; set; }
        public int SystemType { get; set; }
        public List<long> LstVehicleID { get; set; }
    }
}
