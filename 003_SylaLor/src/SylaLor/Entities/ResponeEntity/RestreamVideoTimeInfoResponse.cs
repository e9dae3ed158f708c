/*
 * Describes one restream video: its vehicle plate, id and private code, the channel number and
 * name, an image string, and its start and end times. It sits in the ResponeEntity namespace,
 * spelled that way, not in ResponseEntity.
 */
namespace SylaLor.Entities.ResponeEntity
{
    public class RestreamVideoTimeInfoResponse
    {
        public string VehiclePlate { get; set; }
        public int VehicleID { get; set; }
        public string PrivateCode { get; set; }
        public string ChannelName { get; set; }
        public string Image { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int Channel { get; set; }
    }
}
