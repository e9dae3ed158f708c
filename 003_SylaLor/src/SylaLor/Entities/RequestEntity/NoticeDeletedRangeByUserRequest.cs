/*
 * Deletes several of a user's notifications at once by a list of ids.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class NoticeDeletedRangeByUserRequest
    {
        public Guid UserID { get; set; }
        public List<int> ListNotificationID { get; set; }
    }
}
