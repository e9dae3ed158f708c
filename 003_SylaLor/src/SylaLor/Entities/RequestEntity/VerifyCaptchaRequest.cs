namespace SylaLor.Entities.RequestEntity
{
    public class VerifyCaptchaRequest
    {
    }
}
