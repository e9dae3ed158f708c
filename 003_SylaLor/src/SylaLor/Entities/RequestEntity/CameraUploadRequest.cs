namespace SylaLor.Entities.RequestEntity
{
    public class CameraUploadRequest
    {
    }
}
