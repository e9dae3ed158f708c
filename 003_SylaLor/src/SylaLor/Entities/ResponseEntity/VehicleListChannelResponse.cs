/*
 * A vehicle's plate and private code, its channel entries, and a plain list of channel numbers.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class VehicleListChannelResponse
    {
        public string VehiclePlate { get; set; }
        public string PrivateCode { get; set; }
        public List<VehicleChannelResponse> VehicleChannels { get; set; }
        public List<int> Channels { get; set; }
    }
}
