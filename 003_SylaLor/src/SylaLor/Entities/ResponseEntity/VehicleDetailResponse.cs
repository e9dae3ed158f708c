/*
 * Groups a vehicle's SIM phone number with its VehicleHtn record and camera device info.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class VehicleDetailResponse
    {
        public string SIMPhoneNumber { get; set; }
        public VehicleHtn VehicleHtn { get; set; }
        public CamDeviceInfo CamDeviceInfo { get; set; }
    }
}
