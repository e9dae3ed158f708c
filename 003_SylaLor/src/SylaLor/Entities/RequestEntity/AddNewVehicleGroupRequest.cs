namespace SylaLor.Entities.RequestEntity
{
    public class AddNewVehicleGroupRequest
    {
        public int CompanyID { get; set; }
        public Guid UserID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// 0 for a top-level group.
        /// </summary>
        public int ParentVehicleGroupID { get; set; }
        /// <summary>
        /// The users assigned to the group.
        /// </summary>
        public List<Guid> ListUserID { get; set; }
    }
}
