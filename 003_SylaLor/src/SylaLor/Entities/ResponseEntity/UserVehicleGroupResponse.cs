namespace SylaLor.Entities.ResponseEntity
{
    public class UserVehicleGroupResponse
    {
        public Guid PK_UserID { get; set; }
        public string UserName { get; set; }
        public string FullName { get; set; }
        /// <summary>
        /// The vehicle groups the user is assigned to.
        /// </summary>
        public List<int> ListVehicleGroupID { get; set; }
    }
}
