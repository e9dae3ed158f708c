namespace SylaLor.Entities.RequestEntity
{
    public class RouteHistoryRequest
    {
    }
}
