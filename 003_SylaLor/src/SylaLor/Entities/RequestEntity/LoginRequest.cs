namespace SylaLor.Entities.RequestEntity
{
    public class LoginRequest
    {
    }
}
