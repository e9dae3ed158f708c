namespace SylaLor.Entities.ResponseEntity
{
    /// <summary>
    /// The user's review of a finished support ticket.
    /// </summary>
    public class IssueReviewResponse
    {
        public Guid Id { get; set; }
        public Guid FK_IssueID { get; set; }
        public short RatingPoint { get; set; }
        public string Feedback { get; set; }
        public string Images { get; set; }
    }
}
