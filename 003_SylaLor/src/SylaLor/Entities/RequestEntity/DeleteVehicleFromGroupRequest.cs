/*
 * Removes vehicles, given by long ID, from the groups in the GroupIDs string.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class DeleteVehicleFromGroupRequest
    {
        public int CompanyID { get; set; }
        public string GroupIDs { get; set; }
        public List<long> ListVehicleID { get; set; }
        public Guid UserID { get; set; }
    }
}
