/*
 * Full detail of one vehicle paper: company, vehicle and category ids, paper number, issue and
 * expiry dates, DayOfAlertBefore, a description and a PaperInfoExtend object.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class PaperDetailResponse
    {
        public Guid Id { get; set; }
        public int FK_CompanyID { get; set; }
        public long FK_VehicleID { get; set; }
        public Guid FK_PaperCategoryID { get; set; }
        public string PaperNumber { get; set; }
        public DateTime DateOfIssue { get; set; }
        public DateTime ExpireDate { get; set; }
        public int DayOfAlertBefore { get; set; }
        public string Description { get; set; }
        public PaperInfoExtend PaperInfoExtend { get; set; }
    }
}
