namespace SylaLor.Entities.ResponseEntity
{
    public class ErrorTypesResponse
    {
    }
}
