namespace SylaLor.Entities.ResponseEntity
{
    public class UserVehicleGroupResponse
    {
    }
}
