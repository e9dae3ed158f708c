/*
 * Holds feedback on one ticket: an optional FeedBackID, the TicketID, title, description, images
 * as a single string, a double rating, due date and icon URL.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class IssueFeedBackResponse
    {
        public Guid? FeedBackID { get; set; }
        public Guid TicketID { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Images { get; set; }
        public double Rating { get; set; }
        public DateTime DueDate { get; set; }
        public string IconUrl { get; set; }
    }
}
