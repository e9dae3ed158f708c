/*
 * Records one change to a vehicle paper: the paper and vehicle, the category type and name, the
 * number, the issue and expiry dates, the action name, and when and by whom it was updated.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class PaperHistoryResponse
    {
        public Guid Id { get; set; }
        public Guid FK_PaperInfoID { get; set; }
        public long FK_VehicleID { get; set; }
        public string VehiclePlate { get; set; }
        public string PrivateCode { get; set; }
        public int PaperCategoryType { get; set; }
        public string PaperCategoryName { get; set; }
        public string PaperNumber { get; set; }
        public DateTime DateOfIssue { get; set; }
        public DateTime ExpireDate { get; set; }
        public string ActionName { get; set; }
        public DateTime UpdatedDate { get; set; }
        /// <summary>
        /// UpdatedByUser is a string here, while MobileAppVersionResponse keeps the same name as a
        /// Guid.
        /// </summary>
        public string UpdatedByUser { get; set; }
    }
}
