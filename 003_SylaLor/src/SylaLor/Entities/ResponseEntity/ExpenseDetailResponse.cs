/*
 * Describes one expense entry of a vehicle: its category id and name, date, decimal cost, place,
 * note and photo.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class ExpenseDetailResponse
    {
        public Guid ID { get; set; }
        public long FK_VehicleID { get; set; }
        public Guid FK_ExpenseCategoryID { get; set; }
        public DateTime ExpenseDate { get; set; }
        public decimal ExpenseCost { get; set; }
        /// <summary>
        /// The place can be given by this nullable landmark id with its name or by OtherAddress.
        /// The class does not enforce which one.
        /// </summary>
        public int? FK_LandmarkID { get; set; }
        public string LandmarkName { get; set; }
        public string OtherAddress { get; set; }
        public string Note { get; set; }
        public string Photo { get; set; }
        public string ExpenseCategoryName { get; set; }
    }
}
