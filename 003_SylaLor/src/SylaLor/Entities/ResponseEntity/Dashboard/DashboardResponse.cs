namespace SylaLor.Entities.ResponseEntity.Dashboard
{
    public class DashboardResponse
    {
    }
}
