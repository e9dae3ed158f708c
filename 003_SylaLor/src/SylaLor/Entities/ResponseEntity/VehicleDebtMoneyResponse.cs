/*
 * A per-vehicle record of company, plate, a message ID, a count of expire dates, sort order and
 * description.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class VehicleDebtMoneyResponse
    {
        public int FK_CompanyID { get; set; }
        public string VehiclePlate { get; set; }
        public int MessageIdBAP { get; set; }
        public int CountExpireDate { get; set; }
        public int SortOrder { get; set; }
        public string Descriptions { get; set; }
    }
}
