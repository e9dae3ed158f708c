namespace SylaLor.Entities.ResponseEntity
{
    public class FuelChartReportResponse
    {
    }
}
