namespace SylaLor.Entities.ResponseEntity
{
    public class RouteHistoryViewModel
    {
    }
}
