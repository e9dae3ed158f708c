namespace SylaLor.Entities.RequestEntity
{
    public class KpiDriverPointMeDataByMonthRequest
    {
    }
}
