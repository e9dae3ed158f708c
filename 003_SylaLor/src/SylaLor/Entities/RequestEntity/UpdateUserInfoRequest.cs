namespace SylaLor.Entities.RequestEntity
{
    public class UpdateUserInfoRequest
    {
    }
}
