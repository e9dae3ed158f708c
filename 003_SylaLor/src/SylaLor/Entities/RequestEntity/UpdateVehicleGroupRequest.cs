namespace SylaLor.Entities.RequestEntity
{
    public class UpdateVehicleGroupRequest
    {
    }
}
