/*
 * Asks for the BGT forward status of the listed company vehicles.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class VehicleBGTForwardStatusRequest
    {
        public int CompanyID { get; set; }
        public List<long> ListVehicleID { get; set; }
    }
}
