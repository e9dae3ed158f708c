namespace SylaLor.Entities.RequestEntity
{
    public class UploadStatusRequest
    {
    }
}
