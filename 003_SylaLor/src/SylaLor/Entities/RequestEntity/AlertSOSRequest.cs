namespace SylaLor.Entities.RequestEntity
{
    public class AlertSOSRequest
    {
    }
}
