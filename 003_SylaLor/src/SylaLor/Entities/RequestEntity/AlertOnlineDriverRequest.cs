namespace SylaLor.Entities.RequestEntity
{
    public class AlertOnlineDriverRequest
    {
    }
}
