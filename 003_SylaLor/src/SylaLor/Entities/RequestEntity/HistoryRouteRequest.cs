namespace SylaLor.Entities.RequestEntity
{
    public class HistoryRouteRequest
    {
    }
}
