namespace SylaLor.Entities.RequestEntity
{
    public class VehicleBGTForwardStatusRequest
    {
    }
}
