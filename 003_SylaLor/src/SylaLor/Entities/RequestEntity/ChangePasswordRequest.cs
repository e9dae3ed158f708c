/*
 * Carries the old and new passwords for a user name, plus the IsUseWeakPassword flag.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class ChangePasswordRequest
    {
        public string UserName { get; set; }
        public string OldPassword { get; set; }
        public string NewPassword { get; set; }
        public bool IsUseWeakPassword { get; set; }
    }
}
