namespace SylaLor.Core.Features
{
    /// <summary>
    /// The camera vehicle the playback screens search on, with the channels its package streams.
    /// </summary>
    public class CameraLookUpVehicleModel
    {
        public long VehicleId { get; set; }
        public string VehiclePlate { get; set; }
        public string PrivateCode { get; set; }
        public string Imei { get; set; }
        public List<int> Channels { get; set; } = [];
    }
}
