namespace SylaLor.Entities.ResponseEntity
{
    public class AlertMaskResponse
    {
    }
}
