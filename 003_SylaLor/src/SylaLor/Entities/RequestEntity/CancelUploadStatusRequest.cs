namespace SylaLor.Entities.RequestEntity
{
    public class CancelUploadStatusRequest
    {
    }
}
