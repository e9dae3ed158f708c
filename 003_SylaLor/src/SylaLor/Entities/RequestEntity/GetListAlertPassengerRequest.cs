namespace SylaLor.Entities.RequestEntity
{
    public class GetListAlertPassengerRequest
    {
    }
}
