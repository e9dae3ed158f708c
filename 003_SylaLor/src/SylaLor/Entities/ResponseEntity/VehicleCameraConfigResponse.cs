/*
 * Carries a vehicle's camera setup: image and video channel counts plus a CameraConfig list.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class VehicleCameraConfigResponse
    {
        public int CountImageChannel { get; set; }
        public int CountVideoChannel { get; set; }
        public List<CameraConfig> ListConfig { get; set; }
    }
}
