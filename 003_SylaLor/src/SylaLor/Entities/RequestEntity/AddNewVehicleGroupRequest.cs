namespace SylaLor.Entities.RequestEntity
{
    public class AddNewVehicleGroupRequest
    {
    }
}
