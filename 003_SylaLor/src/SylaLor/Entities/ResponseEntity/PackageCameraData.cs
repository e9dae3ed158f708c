/*
 * Identifies the vehicle by IMEI, plate and XNCode, and attaches server, cloud, SIM card and TCDB
 * service objects, each of which is null until it is assigned.
 */
namespace SylaLor.Entities.ResponseEntity
{
    /// <summary>
    /// The camera service package of one vehicle.
    /// </summary>
    public class PackageCameraData
    {
        public string IMEI { get; set; }
        public string VehiclePlate { get; set; }
        public int XNCode { get; set; }
        public ServerServiceInfo ServerServiceInfoEnt { get; set; }
        public CloudServiceInfo CloudServiceInfoInfoEnt { get; set; }
        public SimCardServiceInfo SimCardServiceInfoEnt { get; set; }
        /// <summary>
        /// TCDBServiceInfo declares no members, so this object carries no values of its own.
        /// </summary>
        public TCDBServiceInfo TCDBServiceInfoEnt { get; set; }
    }
}
