/*
 * Holds one status's count and its percentage share of TotalCount.
 */
namespace SylaLor.Core.Features
{
    public class DashboardChartModel
    {
        public int Count { get; set; }
        public int TotalCount { get; set; }
        public string Status { get; set; }
        public double Percentage => (double)Count / TotalCount * 100;
    }
}
