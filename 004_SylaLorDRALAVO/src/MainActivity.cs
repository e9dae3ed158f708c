using Android.App;
using Android.Content;
using Android.Content.PM;
using SylaLor.Core.Platforms.Droid;

namespace SylaLor.DRALAVO;

/// <summary>
/// MainLauncher is false because SplashScreenActivity launches the app and starts this activity.
/// SingleTask keeps one instance, so repeated starts and app links reuse it instead of stacking
/// copies.
/// </summary>
[Activity(Icon = "@mipmap/ic_launcher", Theme = "@style/Maui.SplashTheme", MainLauncher = false, LaunchMode = LaunchMode.SingleTask,
    ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation, ScreenOrientation = ScreenOrientation.Portrait,
    Exported = true // Required for App Links for API level 31 and higher
)]
// Declare the first App Link using an intent filter.
[IntentFilter(
  new[] { Intent.ActionView },
  DataScheme = "https",
    DataHost = "app-links.example",
    DataPathPrefix = "/deeplink",
    AutoVerify = true,
  Categories = new[] {
    Intent.CategoryDefault,
    Intent.CategoryBrowsable })]

// Declare a second App Link using an intent filter.
[IntentFilter(
  new[] { Intent.ActionView },
  DataScheme = "http",
    DataHost = "app-links.example",
    AutoVerify = true,
    DataPathPrefix = "/deeplink",
  Categories = new[] {
    Intent.CategoryDefault,
    Intent.CategoryBrowsable })]
public class MainActivity : GpsBaseActivity
{
 
}
