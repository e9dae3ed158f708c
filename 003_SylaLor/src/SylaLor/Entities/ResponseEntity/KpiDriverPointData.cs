namespace SylaLor.Entities.ResponseEntity
{
    /// <summary>
    /// A driver's scores on one day.
    /// </summary>
    public class KpiDriverPointData
    {
        public DateTime Date { get; set; }
        public double RankScore { get; set; }
        public double SafeScore { get; set; }
        public double EcoScore { get; set; }
        public string SummaryRankName { get; set; }

        /// <summary>
        /// The day of the month, where the month chart plots the day.
        /// </summary>
        public int Day => Date.Day;
    }
}
