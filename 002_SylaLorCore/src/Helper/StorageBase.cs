/*
 * Two counting bases, listed BASE2 then BASE10. BASE2 is 0 and the default.
 */
namespace SylaLor.Core.Helper
{
    public enum StorageBase
    {
        BASE2,
        BASE10,
    }
}
