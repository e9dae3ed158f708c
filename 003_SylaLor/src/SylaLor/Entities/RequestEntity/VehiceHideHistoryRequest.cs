/*
 * Identifies one company vehicle for the hide-history action.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class VehiceHideHistoryRequest
    {
        public int CompanyID { get; set; }
        public long VehicleID { get; set; }
    }
}
