/*
 * Reports whether Android may restrict the app's background work: it returns true when the package
 * is not exempted from battery optimizations and false when it is exempted.
 */
using Android.Content;
using Android.OS;
using PelleNix.Core.Interfaces;
using Microsoft.Maui.ApplicationModel;

namespace PelleNix.Core.Platforms.Droid.DependencyServices
{
    public class BatteryService : IBatteryService
    {
        public bool IsAppUseBatteryRestricted()
        {
            var context = Platform.AppContext;
            var powerManager = (PowerManager)context.GetSystemService(Context.PowerService);
            string packageName = context.PackageName;
            return !powerManager.IsIgnoringBatteryOptimizations(packageName);
        }
    }
}
