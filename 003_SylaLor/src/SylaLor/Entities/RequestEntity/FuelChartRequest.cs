namespace SylaLor.Entities.RequestEntity
{
    public class FuelChartRequest
    {
    }
}
