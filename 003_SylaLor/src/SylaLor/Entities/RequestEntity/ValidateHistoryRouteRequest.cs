namespace SylaLor.Entities.RequestEntity
{
    public class ValidateHistoryRouteRequest
    {
    }
}
