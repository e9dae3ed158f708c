namespace SylaLor.Core.Features
{
    /// <summary>
    /// A live stream that was started while other users play back the same device's recorded
    /// video: the vehicle and those users.
    /// </summary>
    public class DoubleStremingPlaybackCamera
    {
        public string VehiclePlate { get; set; }
        public List<StreamUserRequest> PlaybackRequests { get; set; } = [];
    }
}
