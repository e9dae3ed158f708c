namespace SylaLor.Entities.RequestEntity
{
    public class NoticeDeletedByUserRequest
    {
    }
}
