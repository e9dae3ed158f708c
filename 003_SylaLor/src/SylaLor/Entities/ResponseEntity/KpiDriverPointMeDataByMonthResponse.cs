/*
 * Holds a driver's monthly KPI. Summary, safe and eco each keep a score, a rank name and a
 * PercentBefore value, followed by a KpiDriverPointData list. Unlike the general response, it has
 * no ViolateInfo list.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class KpiDriverPointMeDataByMonthResponse
    {
        public double SummaryScore { get; set; }
        public string SummaryRankName { get; set; }
        public double PercentBeforeSummaryScore { get; set; }
        public double SafeScore { get; set; }
        public string SafeRankName { get; set; }
        public double PercentBeforeSafeScore { get; set; }
        public double EcoScore { get; set; }
        public string EcoRankName { get; set; }
        public double PercentBeforeEcoScore { get; set; }
        public List<KpiDriverPointData> Datas { get; set; }
    }
}
