namespace SylaLor.Entities.ResponseEntity
{
    public class SupportDetailResponse
    {
    }
}
