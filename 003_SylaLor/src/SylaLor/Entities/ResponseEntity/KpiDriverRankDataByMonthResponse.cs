/*
 * One row of a monthly driver ranking: STT, driver name, avatar, average rank and score, and an
 * IsVisibleViewButton flag.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class KpiDriverRankDataByMonthResponse
    {
        public int STT { get; set; }
        public string DriverName { get; set; }
        public string AvatarDisplay { get; set; }
        public int AverageRank { get; set; }
        public double AverageScore { get; set; }
        public bool IsVisibleViewButton { get; set; }
    }
}
