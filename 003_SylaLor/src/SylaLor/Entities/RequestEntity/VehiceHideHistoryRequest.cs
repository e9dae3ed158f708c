namespace SylaLor.Entities.RequestEntity
{
    public class VehiceHideHistoryRequest
    {
    }
}
