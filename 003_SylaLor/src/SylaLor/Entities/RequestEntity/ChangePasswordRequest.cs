namespace SylaLor.Entities.RequestEntity
{
    public class ChangePasswordRequest
    {
    }
}
