namespace SylaLor.Entities.RequestEntity
{
    public class KpiDriverRankDataByMonthRequest
    {
    }
}
