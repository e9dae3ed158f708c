/*
 * Carries a user's rating and text feedback on an issue, with any images sent inline as Base64
 * strings.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class IssueFeedbackRequest
    {
        public int AppID { get; set; }
        public string FeedbackContent { get; set; }
        public Guid IssueID { get; set; }
        public short RatingPoint { get; set; }
        public Guid UserID { get; set; }
        public List<string> ListOfBase64Img { get; set; }
    }
}
