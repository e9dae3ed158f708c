/*
 * Device details of a vehicle: first start time, current package time, SIM and battery details.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class VehicleDetailDeviceResponse
    {
        public DateTime FirstStartTime { get; set; }
        public DateTime CurrentPackageTime { get; set; }
        public SIMDetail SIMDetail { get; set; }
        public BatteryDetail BatteryDetail { get; set; }
    }
}
