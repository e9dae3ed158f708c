namespace SylaLor.Entities.ResponseEntity
{
    public class ImageFileInfoResponse
    {
    }
}
