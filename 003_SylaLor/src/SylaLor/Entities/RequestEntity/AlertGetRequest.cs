namespace SylaLor.Entities.RequestEntity
{
    public class AlertGetRequest
    {
    }
}
