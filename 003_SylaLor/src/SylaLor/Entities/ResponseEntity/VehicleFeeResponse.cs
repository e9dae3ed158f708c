/*
 * A per-vehicle expiry record: company, message ID, count of expire dates, plate and the expire
 * date.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class VehicleFeeResponse
    {
        public int FK_CompanyID { get; set; }
        public int MessageIdBAP { get; set; }
        public int CountExpireDate { get; set; }
        public string VehiclePlate { get; set; }
        public DateTime ExpireDate { get; set; }
    }
}
