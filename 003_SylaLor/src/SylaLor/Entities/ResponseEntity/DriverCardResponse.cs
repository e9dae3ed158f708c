namespace SylaLor.Entities.ResponseEntity
{
    public class DriverCardResponse
    {
    }
}
