namespace SylaLor.Entities.ResponseEntity
{
    public class CameraRestreamUploadInfo
    {
    }
}
