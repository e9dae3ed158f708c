namespace SylaLor.Entities.ResponseEntity
{
    public class CameraStartRespone
    {
        public int Channel { get; set; }
        /// <summary>
        /// The address of the channel's stream; empty when the device could not start it.
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// Other users playing back the device's recorded video (answer to a live start).
        /// </summary>
        public List<StreamUserRequest> PlaybackRequests { get; set; }
        /// <summary>
        /// Other users watching the device live, which keeps a playback from starting.
        /// </summary>
        public List<StreamUserRequest> StreamRequests { get; set; }
    }
}
