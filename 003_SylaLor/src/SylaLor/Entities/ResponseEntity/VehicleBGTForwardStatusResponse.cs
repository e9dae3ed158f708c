namespace SylaLor.Entities.ResponseEntity
{
    public class VehicleBGTForwardStatusResponse
    {
    }
}
