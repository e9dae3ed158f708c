/*
 * Names a vehicle by both ID and plate within a company.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class DetailVehicleRequest
    {
        public int CompanyID { get; set; }
        public long VehicleID { get; set; }
        public string VehiclePlate { get; set; }
    }
}
