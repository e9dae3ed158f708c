/*
 * Lists server-side camera options: a video stream flag, an image capture flag, an IncludeQcvn31
 * flag, a single Channel and a Channels list that is null until set.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class ServerServiceInfo
    {
        public bool HasVideoStream { get; set; }
        public bool HasImageCapture { get; set; }
        public bool IncludeQcvn31 { get; set; }
        public int Channel { get; set; }
        public List<int> Channels { get; set; }
    }
}
