/*
 * Carries a single user name for the keep-old-password action.
 */
namespace SylaLor.Entities.RequestEntity
{
    public class KeepOldPasswordRequest
    {
        public string UserName { get; set; }
    }
}
