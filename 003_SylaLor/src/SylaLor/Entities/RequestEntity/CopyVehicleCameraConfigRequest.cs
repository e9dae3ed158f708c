/*
 * Copies one vehicle's camera configuration to every vehicle in ListToVehicleID, within a company
 * and XNCode.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class CopyVehicleCameraConfigRequest
    {
        public long FromVehicleID { get; set; }
        public int CompanyID { get; set; }
        public int XNCode { get; set; }
        public Guid UserID { get; set; }
        public List<long> ListToVehicleID { get; set; }
    }
}
