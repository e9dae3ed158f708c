/*
 * Carries one user's text feedback on a single notification by its id.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class InsertFeedbackNoticeRequest
    {
        public Guid UserID { get; set; }
        public int NotificationID { get; set; }
        public string Content { get; set; }
    }
}
