namespace SylaLor.Entities.ResponseEntity
{
    public class PaperResponse
    {
        public Guid Id { get; set; }
        public long FK_VehicleID { get; set; }
        public Guid FK_PaperCategoryID { get; set; }
        public string VehiclePlate { get; set; }
        public DateTime ExpireDate { get; set; }
    }
}
