namespace SylaLor.Entities.RequestEntity
{
    public class SetHotspotRequest
    {
    }
}
