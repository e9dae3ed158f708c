/*
 * Carries one driver's general KPI. Summary, safe and eco each have a score, a rank name and a
 * PercentBefore value, and a ViolateInfo list sits alongside them.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class KpiDriverPointDataByGeneralResponse
    {
        public int DriverId { get; set; }
        public string EcoRankName { get; set; }
        public string SafeRankName { get; set; }
        public string SummaryRankName { get; set; }
        public List<ViolateInfo> ViolateInfos { get; set; }
        public double SummaryScore { get; set; }
        /// <summary>
        /// Each PercentBefore value sits next to the score it belongs to. This class only stores it
        /// and computes nothing.
        /// </summary>
        public double PercentBeforeSummaryScore { get; set; }
        public double SafeScore { get; set; }
        public double PercentBeforeSafeScore { get; set; }
        public double EcoScore { get; set; }
        public double PercentBeforeEcoScore { get; set; }
    }
}
