/*
 * Counts the violations of one AICAMEventType behaviour for a vehicle and driver on a date, with
 * the count held as an int.
 */
using SylaLor.Entities.Enums;

namespace SylaLor.Entities.ResponseEntity
{
    public class ImageStatisticsResponse
    {
        public string VehicleName { get; set; }
        public string DriverName { get; set; }
        public DateTime Date { get; set; }
        public AICAMEventType BehaviorType { get; set; }
        public int CountViolation { get; set; }
    }
}
