namespace SylaLor.Entities.RequestEntity
{
    public class UploadImageBase64Request
    {
    }
}
