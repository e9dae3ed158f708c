namespace SylaLor.Entities.RequestEntity
{
    public class StationDetailsRequest
    {
    }
}
