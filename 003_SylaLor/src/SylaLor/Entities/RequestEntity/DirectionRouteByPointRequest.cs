namespace SylaLor.Entities.RequestEntity
{
    public class DirectionRouteByPointRequest
    {
    }
}
