/*
 * Identifies a vehicle by its long id, plate, private code and IMEI, with an IconCode enum value
 * for its icon.
 */
using SylaLor.Entities.Enums;

namespace SylaLor.Entities.ResponseEntity
{
    public class Vehicle
    {
        public long VehicleId { get; set; }
        public string VehiclePlate { get; set; }
        public string PrivateCode { get; set; }
        public string Imei { get; set; }
        public IconCode IconCode { get; set; }
    }
}
