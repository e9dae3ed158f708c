/*
 * Contract for asking whether the app's battery use is restricted.
 */
namespace PelleNix.Core.Interfaces
{
    public interface IBatteryService
    {
        bool IsAppUseBatteryRestricted();
    }
}
