/*
 * Asks for one vehicle's temperature chart data over a date range.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class TemperatureReportChartRequest
    {
        public long VehicleID { get; set; }
        public int CompanyID { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
    }
}
