/*
 * Reports whether the device needs safe-area handling; always answers false.
 */
namespace PelleNix.Core.Helpers
{
    public static class AppleSafeAreaHelper
    {
        public static bool IsSafeAreaDevice()
        {
            return false;
        }
    }
}
