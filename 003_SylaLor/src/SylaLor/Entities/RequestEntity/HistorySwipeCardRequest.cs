namespace SylaLor.Entities.RequestEntity
{
    public class HistorySwipeCardRequest
    {
    }
}
