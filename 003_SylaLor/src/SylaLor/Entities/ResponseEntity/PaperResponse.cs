/*
 * One row of a paper list for a vehicle: ids, plate and code, category type and name, number,
 * issue and expiry dates, DayOfAlertBefore and a PaperAlertType.
 */
using SylaLor.Entities.Enums;

namespace SylaLor.Entities.ResponseEntity
{
    public class PaperResponse
    {
        public Guid Id { get; set; }
        public long FK_VehicleID { get; set; }
        public Guid FK_PaperCategoryID { get; set; }
        public string VehiclePlate { get; set; }
        public DateTime ExpireDate { get; set; }
        public string PrivateCode { get; set; }
        public int PaperCategoryType { get; set; }
        public string PaperCategoryName { get; set; }
        public string PaperNumber { get; set; }
        public DateTime DateOfIssue { get; set; }
        public int DayOfAlertBefore { get; set; }
        /// <summary>
        /// AlertType is stored as given, and nothing here computes it from ExpireDate or
        /// DayOfAlertBefore.
        /// </summary>
        public PaperAlertType AlertType { get; set; }
    }
}
