namespace SylaLor.Entities.RequestEntity
{
    public class GetListChannelRequest
    {
    }
}
