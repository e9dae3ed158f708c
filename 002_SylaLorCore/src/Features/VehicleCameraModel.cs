namespace SylaLor.Core.Features
{
    /// <summary>
    /// A vehicle with a camera, as the camera screens are opened with it.
    /// </summary>
    public class VehicleCameraModel
    {
        public long VehicleId { get; set; }
        public string VehiclePlate { get; set; }
        public string PrivateCode { get; set; }
        public string Imei { get; set; }
    }
}
