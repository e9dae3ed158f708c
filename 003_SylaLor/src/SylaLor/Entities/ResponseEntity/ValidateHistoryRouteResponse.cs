namespace SylaLor.Entities.ResponseEntity
{
    public class ValidateHistoryRouteResponse
    {
    }
}
