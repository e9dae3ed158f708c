namespace SylaLor.Entities.RequestEntity
{
    public class BgtTransportTypeRequest
    {
    }
}
