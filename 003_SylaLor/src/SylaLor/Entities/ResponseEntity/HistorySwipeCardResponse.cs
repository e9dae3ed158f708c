namespace SylaLor.Entities.ResponseEntity
{
    public class HistorySwipeCardResponse
    {
    }
}
