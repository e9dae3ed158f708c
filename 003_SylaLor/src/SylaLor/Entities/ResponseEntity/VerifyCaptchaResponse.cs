/*
 * Carries only whether captcha verification succeeded.
 */
namespace SylaLor.Entities.ResponseEntity
{
    public class VerifyCaptchaResponse
    {
        public bool Success { get; set; }
    }
}
