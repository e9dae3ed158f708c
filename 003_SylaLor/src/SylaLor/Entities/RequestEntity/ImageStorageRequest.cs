namespace SylaLor.Entities.RequestEntity
{
    public class ImageStorageRequest
    {
    }
}
