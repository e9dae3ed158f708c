/*
 * Unit sizes in bytes, typed as long because TERABYTE (10^12) exceeds int. MEGABYTE is 1,000,000
 * and MEBIBYTE is 1,048,576.
 */
namespace SylaLor.Core.Helper
{
    public enum StorageSizes : long
    {
        KILOBYTE = 1000,
        MEGABYTE = KILOBYTE * 1000,
        GIGABYTE = MEGABYTE * 1000,
        TERABYTE = GIGABYTE * 1000,
        KIBIBYTE = 1024,
        MEBIBYTE = KIBIBYTE * 1024,
        GIBIBYTE = MEBIBYTE * 1024,
        TEBIBYTE = GIBIBYTE * 1024
    }
}
