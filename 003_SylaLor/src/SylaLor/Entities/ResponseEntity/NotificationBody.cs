namespace SylaLor.Entities.ResponseEntity
{
    public class NotificationBody
    {
    }
}
