namespace SylaLor.Entities.RequestEntity
{
    public class InsertFeedbackNoticeRequest
    {
    }
}
