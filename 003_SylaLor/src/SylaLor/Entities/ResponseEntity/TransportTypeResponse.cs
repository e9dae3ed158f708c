namespace SylaLor.Entities.ResponseEntity
{
    public class TransportTypeResponse
    {
    }
}
