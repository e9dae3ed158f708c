/*
 * One alert configuration whose alert types, vehicles and receive times are each stored as a
 * single string.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class AlertUserConfigurationsResponse
    {
        public int Id { get; set; }
        public string AlertTypeIDs { get; set; }
        public string VehicleIDs { get; set; }
        public string ReceiveTimes { get; set; }
    }
}
