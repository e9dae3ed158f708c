namespace SylaLor.Entities.Enums
{
    /// <summary>
    /// Playing state of a camera channel.
    /// </summary>
    public enum CameraChannelStatus
    {
        IsStopped = 0,
        IsPlaying = 1
    }
}
