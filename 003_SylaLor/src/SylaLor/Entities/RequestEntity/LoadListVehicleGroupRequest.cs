/*
 * Asks for a company's vehicle groups for a user, with a list of group ids to exclude and a list
 * of vehicle ids to include.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class LoadListVehicleGroupRequest
    {
        public int CompanyID { get; set; }
        public Guid UserID { get; set; }
        public List<int> ExcludeListGroupID { get; set; }
        public List<long> IncludeVehicleIds { get; set; }
    }
}
