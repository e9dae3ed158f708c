/*
 * One row of an issue list: identity, dates, vehicle, title, support category, status as both text
 * and IssueStatusType, feedback rating and completion date.
 */
using SylaLor.Entities.Enums;

namespace SylaLor.Entities.ResponseEntity
{
    public class IssueFilterResponse
    {
        public Guid Id { get; set; }
        public string IssueCode { get; set; }
        public DateTime DateRequest { get; set; }
        public DateTime DueDate { get; set; }
        public string VehiclePlate { get; set; }
        public string Title { get; set; }
        public string SupportCategoryCode { get; set; }
        public string SupportCategoryName { get; set; }
        public string IconCode { get; set; }
        /// <summary>
        /// Status and TicketStatus are independent properties, and nothing here derives the text
        /// from the enum.
        /// </summary>
        public string Status { get; set; }
        public IssueStatusType TicketStatus { get; set; }
        public int FeedbackRating { get; set; }
        /// <summary>
        /// DateComplete is non-nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime DateComplete { get; set; }
    }
}
