/*
 * Holds a user's masked alert types and vehicles, each as one string of ids.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class AlertMaskResponse
    {
        public Guid FK_UserID { get; set; }
        public string AlertTypeIDs { get; set; }
        public string VehicleIDs { get; set; }
    }
}
