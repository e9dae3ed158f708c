/*
 * Names the driver Id to delete, the acting user, and an optional RFID.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class DriverDeleteRequest
    {
        public int Id { get; set; }
        public Guid UpdatedByUser { get; set; }
        public int? FK_RFID { get; set; }
    }
}
