/*
 * Groups the trips of a route history with totals for GPS and mechanical km, activity time, stop
 * count and Vmax, all stored rather than computed.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class RouteHistoryViewModel
    {
        public List<TransportBusinessResponse> Trips { get; set; }
        public double TotalKmGps { get; set; }
        public double KmOfMechanical { get; set; }
        public int ActivityTime { get; set; }
        public int StopCount { get; set; }
        public int Vmax { get; set; }
    }
}
