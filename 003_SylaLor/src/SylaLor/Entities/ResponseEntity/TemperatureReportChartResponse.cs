namespace SylaLor.Entities.ResponseEntity
{
    public class TemperatureReportChartResponse
    {
    }
}
