namespace SylaLor.Entities.ResponseEntity
{
    public class PaperHistoryResponse
    {
    }
}
