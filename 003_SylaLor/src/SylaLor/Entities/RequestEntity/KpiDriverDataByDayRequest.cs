/*
 * Asks for one day's driver KPI data, with the date sent as text.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class KpiDriverDataByDayRequest
    {
        public string Date { get; set; }
        public int LanguageID { get; set; }
    }
}
