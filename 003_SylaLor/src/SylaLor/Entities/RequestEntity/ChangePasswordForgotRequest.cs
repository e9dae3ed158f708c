/*
 * Sets a new password by user name alone, with no old password field.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class ChangePasswordForgotRequest
    {
        public string UserName { get; set; }
        public string NewPassword { get; set; }
        public bool IsUseWeakPassword { get; set; }
    }
}
