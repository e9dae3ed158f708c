/*
 * Route history query naming a vehicle by both ID and plate, with a company and a date range.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class HistoryRouteRequest
    {
        public long VehicleID { get; set; }
        public string VehiclePlate { get; set; }
        public int CompanyID { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
    }
}
