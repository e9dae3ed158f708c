namespace SylaLor.Entities.ResponseEntity
{
    public class DashboardDetailResponse
    {
    }
}
