namespace SylaLor.Entities.ResponseEntity
{
    public class ImageStorageResponse
    {
    }
}
