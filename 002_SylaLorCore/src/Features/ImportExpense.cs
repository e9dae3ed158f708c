using PelleNix.Entities.Models;
using PelleNix.Entities.Validations;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// An expense in the expense form (filled from ExpenseDetailResponse when one is edited): the
    /// vehicle and day it belongs to, its cost and note, the place and the photo.
    /// </summary>
    public partial class ImportExpense : BaseModel
    {
        public Guid ID { get; set; }
        public long FK_VehicleID { get; set; }
        public Guid FK_ExpenseCategoryID { get; set; }
        public DateTime ExpenseDate { get; set; }
        public string LandmarkName { get; set; }

        [ObservableProperty]
        private decimal expenseCost;

        [ObservableProperty]
        [DangerousCharsExpression(ErrorMessage = "EXPENSE_VALIDATE_NOTE_DANGEROUSCHARS")]
        private string note;

        [ObservableProperty]
        [DangerousCharsExpression(ErrorMessage = "EXPENSE_VALIDATE_OTHERADDRESS_DANGEROUSCHARS")]
        private string otherAddress;

        /// <summary>
        /// The photo's address, or the local file of a photo just picked.
        /// </summary>
        [ObservableProperty]
        private string photo;
    }
}
