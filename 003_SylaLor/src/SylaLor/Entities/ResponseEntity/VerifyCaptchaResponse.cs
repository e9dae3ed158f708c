namespace SylaLor.Entities.ResponseEntity
{
    public class VerifyCaptchaResponse
    {
    }
}
