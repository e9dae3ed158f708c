namespace SylaLor.Entities.RequestEntity
{
    public class GetCameraCloudRequest
    {
    }
}
