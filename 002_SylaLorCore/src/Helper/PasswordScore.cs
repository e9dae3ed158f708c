/*
 * Strength grades ordered from CannotUse (0) to Strong (3), so values compare numerically.
 */
namespace SylaLor.Core.Helper
{
    public enum PasswordScore
    {
        CannotUse,
        Weak,
        Medium,
        Strong
    }
}
