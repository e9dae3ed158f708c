/*
 * Gives the full view of one support issue. It holds the current IssueStatusType, an optional due
 * date, a list of status details and a review, plus the request itself: code, date, content, user,
 * company, vehicle, category, description and images.
 */
using SylaLor.Entities.Enums;

namespace SylaLor.Entities.ResponseEntity
{
    public class IssueDetailResponse
    {
        public IssueStatusType CurrentTicketStatus { get; set; }
        public DateTime? DueDate { get; set; }
        /// <summary>
        /// Details, ReviewDetail and ListImage start as null and must be set by whoever fills this
        /// object.
        /// </summary>
        public List<IssueDetailStatusResponse> Details { get; set; }
        public IssueReviewResponse ReviewDetail { get; set; }
        public Guid Id { get; set; }
        public string IconCode { get; set; }
        public string IssueCode { get; set; }
        public DateTime DateRequest { get; set; }
        public string ContentRequest { get; set; }
        public Guid FK_UserID { get; set; }
        public int FK_CompanyID { get; set; }
        public int XNcode { get; set; }
        public string VehiclePlate { get; set; }
        /// <summary>
        /// IssueType is a nullable byte, so it is either absent or a value from 0 to 255.
        /// </summary>
        public byte? IssueType { get; set; }
        public string SupportCategoryCode { get; set; }
        public string SupportCategoryName { get; set; }
        public string Description { get; set; }
        public List<string> ListImage { get; set; }
    }
}
