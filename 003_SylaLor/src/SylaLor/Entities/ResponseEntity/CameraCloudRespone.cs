namespace SylaLor.Entities.ResponseEntity
{
    public class CameraCloudRespone
    {
    }
}
