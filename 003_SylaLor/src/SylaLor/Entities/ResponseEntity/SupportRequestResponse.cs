namespace SylaLor.Entities.ResponseEntity
{
    public class SupportRequestResponse
    {
    }
}
