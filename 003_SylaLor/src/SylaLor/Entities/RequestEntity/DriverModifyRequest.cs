namespace SylaLor.Entities.RequestEntity
{
    public class DriverModifyRequest
    {
    }
}
