namespace SylaLor.Entities.ResponseEntity
{
    public class UploadStatusRespone
    {
    }
}
