namespace SylaLor.Entities.RequestEntity
{
    public class StatusAlertRequest
    {
    }
}
