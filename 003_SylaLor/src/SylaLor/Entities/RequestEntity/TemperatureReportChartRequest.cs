namespace SylaLor.Entities.RequestEntity
{
    public class TemperatureReportChartRequest
    {
    }
}
