namespace SylaLor.Entities.RequestEntity
{
    public class KpiDriverDataByDayRequest
    {
    }
}
