namespace SylaLor.Entities.RequestEntity
{
    public class VerifyOtpRequest
    {
    }
}
