/*
 * Opens system settings screens by starting intents with the standard settings action strings,
 * each flagged NewTask. Every method returns true once it finishes, whether or not a screen was
 * started.
 */
using Android.Bluetooth;
using Android.Content;
using Android.Net;
using PelleNix.Core.Interfaces;
using Microsoft.Maui.ApplicationModel;

namespace PelleNix.Core.Platforms.Droid.DependencyServices
{
    public class PlatformSettingsService : IPlatformSettingsService
    {
        public bool OpenBluetoothSettings()
        {
            var bluetoothManager = (BluetoothManager)Platform.CurrentActivity.GetSystemService(Context.BluetoothService);
            var bluetoothAdapter = bluetoothManager.Adapter;
            var isBluetoothEnabled = bluetoothAdapter.IsEnabled;
            // The Bluetooth screen is opened only when the adapter is off; when it is already on
            // nothing is launched but true is still returned.
            if (!isBluetoothEnabled)
            {
                Intent intent = new Intent("android.settings.BLUETOOTH_SETTINGS");
                intent.AddFlags(ActivityFlags.NewTask);
                Platform.CurrentActivity.StartActivity(intent);
            }
            return true;
        }

        public bool OpenAppSettings()
        {
            string packageName = AppInfo.PackageName;
            Intent intent = new Intent("android.settings.APPLICATION_DETAILS_SETTINGS");
            intent.AddFlags(ActivityFlags.NewTask);
            // FromParts builds a package:<name> URI so the details screen opens for this app;
            // starting from the application context requires the NewTask flag.
            global::Android.Net.Uri uri = global::Android.Net.Uri.FromParts("package", packageName, null);
            intent.SetData(uri);
            global::Android.App.Application.Context.StartActivity(intent);
            return true;
        }

        public bool OpenWifiSettings()
        {
            Intent intent = new Intent("android.settings.WIFI_SETTINGS");
            intent.AddFlags(ActivityFlags.NewTask);
            Platform.CurrentActivity.StartActivity(intent);
            return true;
        }
    }
}
