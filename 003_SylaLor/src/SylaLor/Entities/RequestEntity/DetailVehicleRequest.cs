namespace SylaLor.Entities.RequestEntity
{
    public class DetailVehicleRequest
    {
    }
}
