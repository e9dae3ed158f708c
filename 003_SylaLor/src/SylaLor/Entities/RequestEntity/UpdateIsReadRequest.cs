/*
 * Marks one of a user's notifications as read or unread.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class UpdateIsReadRequest
    {
        public Guid UserID { get; set; }
        public int NotificationID { get; set; }
        public bool IsRead { get; set; }
    }
}
