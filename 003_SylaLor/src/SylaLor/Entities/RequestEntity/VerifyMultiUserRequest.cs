namespace SylaLor.Entities.RequestEntity
{
    public class VerifyMultiUserRequest
    {
    }
}
