namespace SylaLor.Entities.ResponseEntity
{
    public class SendEngineControlResponse
    {
    }
}
