/*
 * Carries a driver's KPI for one day: a summary score with its rank name, safe and eco scores, a
 * ViolateInfo list for each of those two, and KpiDriverPointData entries.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class KpiDriverDataByDayResponse
    {
        public double SummaryScore { get; set; }
        public string SummaryRankName { get; set; }
        public double SafeScore { get; set; }
        public double EcoScore { get; set; }
        public List<ViolateInfo> SafeInfos { get; set; }
        public List<ViolateInfo> EcoInfos { get; set; }
        public List<KpiDriverPointData> Datas { get; set; }
    }
}
