/*
 * Describes one restream upload job: its id, vehicle, channel number and name, start and end
 * times, requesting user, its state as the VideoUploadStatus enum, and a link string.
 */
using SylaLor.Entities.Enums;

namespace SylaLor.Entities.ResponseEntity
{
    public class CameraRestreamUploadInfo
    {
        public long UploadID { get; set; }
        public string VehicleName { get; set; }
        public int Channel { get; set; }
        public string ChannelName { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string UserName { get; set; }
        public VideoUploadStatus Status { get; set; }
        public string Link { get; set; }
    }
}
