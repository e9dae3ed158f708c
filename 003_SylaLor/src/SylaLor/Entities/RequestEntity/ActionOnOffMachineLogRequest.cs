/*
 * Request body naming a user and a vehicle plate, a StartDate to EndDate range, and a page index
 * and size.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class ActionOnOffMachineLogRequest
    {
        public Guid FK_UserID { get; set; }
        public string VehiclePlate { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
    }
}
