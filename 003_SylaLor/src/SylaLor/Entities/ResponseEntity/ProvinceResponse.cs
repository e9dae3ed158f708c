namespace SylaLor.Entities.ResponseEntity
{
    public class ProvinceResponse
    {
    }
}
