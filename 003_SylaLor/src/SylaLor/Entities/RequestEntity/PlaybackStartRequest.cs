namespace SylaLor.Entities.RequestEntity
{
    public class PlaybackStartRequest
    {
    }
}
