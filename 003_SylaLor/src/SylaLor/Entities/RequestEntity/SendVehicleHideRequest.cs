namespace SylaLor.Entities.RequestEntity
{
    public class SendVehicleHideRequest
    {
    }
}
