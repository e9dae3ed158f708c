/*
 * Adds vehicles, given as a list of ID strings, to the groups named in the single GroupIDs string.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class AddVehicleToGroupRequest
    {
        public int CompanyID { get; set; }
        public string GroupIDs { get; set; }
        public List<string> ListOfVehicleIDs { get; set; }
        public Guid UserID { get; set; }
    }
}
