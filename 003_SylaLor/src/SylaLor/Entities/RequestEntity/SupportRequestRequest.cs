namespace SylaLor.Entities.RequestEntity
{
    public class SupportRequestRequest
    {
    }
}
