/*
 * One expense record keyed by a Guid: a photo string, cost, date, note, category, vehicle,
 * optional landmark, and the acting user.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class ImportExpenseRequest
    {
        public Guid Id { get; set; }
        public string Photo { get; set; }
        public string OtherAddress { get; set; }
        /// <summary>
        /// ExpenseCost is decimal, not double, so amounts keep exact base-10 values.
        /// </summary>
        public decimal ExpenseCost { get; set; }
        public int FK_CompanyID { get; set; }
        public DateTime ExpenseDate { get; set; }
        public string Note { get; set; }
        public Guid FK_ExpenseCategoryID { get; set; }
        public int? FK_LandmarkID { get; set; }
        public long FK_VehicleID { get; set; }
        public Guid User { get; set; }
        public bool IsChangePhoto { get; set; }
    }
}
