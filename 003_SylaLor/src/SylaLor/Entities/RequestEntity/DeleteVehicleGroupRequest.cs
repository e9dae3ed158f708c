/*
 * Names one group by int ID within a company, with the acting user.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class DeleteVehicleGroupRequest
    {
        public int CompanyID { get; set; }
        public int GroupID { get; set; }
        public Guid UserID { get; set; }
    }
}
