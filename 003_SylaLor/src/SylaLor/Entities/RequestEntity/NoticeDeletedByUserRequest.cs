/*
 * Names one notification that a user deletes, by the user's Guid and the notification id.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class NoticeDeletedByUserRequest
    {
        public Guid UserID { get; set; }
        public int NotificationID { get; set; }
    }
}
