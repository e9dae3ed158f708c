namespace SylaLor.Entities.ResponseEntity
{
    public class VideoRestreamInfoRespone
    {
    }
}
