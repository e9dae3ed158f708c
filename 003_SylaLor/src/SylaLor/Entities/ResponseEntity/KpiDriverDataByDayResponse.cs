namespace SylaLor.Entities.ResponseEntity
{
    public class KpiDriverDataByDayResponse
    {
    }
}
