/*
 * Looks up a vehicle's transport type by its id, plate and private code.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class VehicleTransportTypeRequest
    {
        public int FK_VehicleID { get; set; }
        public string VehiclePlate { get; set; }
        public string PrivateCode { get; set; }
    }
}
