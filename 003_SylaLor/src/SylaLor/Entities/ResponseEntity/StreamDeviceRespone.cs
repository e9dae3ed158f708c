namespace SylaLor.Entities.ResponseEntity
{
    public class StreamDeviceRespone
    {
        public int DKind { get; set; }
        public string VehiclePlate { get; set; }
        public string Imei { get; set; }
        public bool IsOnline { get; set; }
        /// <summary>
        /// The users watching the device's live video now.
        /// </summary>
        public List<StreamUserRequest> StreamUsers { get; set; }
    }
}
