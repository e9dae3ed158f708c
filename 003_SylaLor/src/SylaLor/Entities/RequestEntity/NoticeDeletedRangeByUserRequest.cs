namespace SylaLor.Entities.RequestEntity
{
    public class NoticeDeletedRangeByUserRequest
    {
    }
}
