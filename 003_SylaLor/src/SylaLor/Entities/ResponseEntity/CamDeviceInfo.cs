/*
 * Camera device state: CSQ, the channel count, the active channel count and Net, all as integers.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class CamDeviceInfo
    {
        public int CSQ { get; set; }
        public int ChannelCamera { get; set; }
        public int ChannelCameraActive { get; set; }
        public int Net { get; set; }
    }
}
