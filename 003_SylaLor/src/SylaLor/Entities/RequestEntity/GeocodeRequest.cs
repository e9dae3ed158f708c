namespace SylaLor.Entities.RequestEntity
{
    public class GeocodeRequest
    {
    }
}
