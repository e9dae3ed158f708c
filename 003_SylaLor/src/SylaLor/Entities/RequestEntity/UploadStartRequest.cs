namespace SylaLor.Entities.RequestEntity
{
    public class UploadStartRequest
    {
    }
}
