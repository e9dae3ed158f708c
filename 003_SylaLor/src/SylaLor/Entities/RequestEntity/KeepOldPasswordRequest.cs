namespace SylaLor.Entities.RequestEntity
{
    public class KeepOldPasswordRequest
    {
    }
}
