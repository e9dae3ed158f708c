namespace SylaLor.Entities.ResponseEntity
{
    public class DriverUserResponse
    {
    }
}
