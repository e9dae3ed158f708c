/*
 * Groups one vehicle's expense entries for an ExpenseDate. TotalCost is stored as given rather
 * than computed from ListExpense, which stays null until it is set.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class ExpenseResponse
    {
        public long FK_VehicleID { get; set; }
        public string VehiclePlate { get; set; }
        public string PrivateCode { get; set; }
        public DateTime ExpenseDate { get; set; }
        public decimal TotalCost { get; set; }
        public List<ExpenseDetailResponse> ListExpense { get; set; }
    }
}
