/*
 * Tracks one video upload: its id, the vehicle, the channel number and name, the time range, the
 * user and a VideoUploadStatus. Process is a plain int and is not limited to any range here.
 */
using SylaLor.Entities.Enums;

namespace SylaLor.Entities.ResponseEntity
{
    public class UploadStatusRespone
    {
        public long UploadID { get; set; }
        public string VehicleName { get; set; }
        public int Channel { get; set; }
        public string ChannelName { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string UserName { get; set; }
        public VideoUploadStatus Status { get; set; }
        /// <summary>
        /// Percent of the video sent to the cloud.
        /// </summary>
        public int Process { get; set; }
    }
}
