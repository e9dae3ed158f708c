/*
 * Base Android activity that hands both launch and later intents to the Firebase push manager and
 * asks for notification permission on startup. OnCreate handles the intent that started the
 * activity and OnNewIntent handles intents delivered while it is already running, so both paths
 * reach ProcessIntent.
 */
using Android.Content;
using Android.Content.PM;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using PelleNix.Firebase;
using Microsoft.Maui;

namespace PelleNix.Core.Platforms.Droid
{
    public abstract class BaseActivity : MauiAppCompatActivity
    {
        protected override void OnCreate(global::Android.OS.Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Notification channels exist only from API 26, so the default channel id and name are
            // set here, before ProcessIntent runs.
            if (global::Android.OS.Build.VERSION.SdkInt >= global::Android.OS.BuildVersionCodes.O)
            {
                FirebasePushNotificationManager.DefaultNotificationChannelId = "FirebasePushNotificationChannel";
                FirebasePushNotificationManager.DefaultNotificationChannelName = "General";
            }

            //Push notification setup
            FirebasePushNotificationManager.ProcessIntent(this, Intent, true);
            RequestNotificationPermission();
        }

        protected override void OnNewIntent(Intent? intent)
        {
            base.OnNewIntent(intent);
            FirebasePushNotificationManager.ProcessIntent(this, intent, true);
        }

        protected void RequestNotificationPermission()
        {
            // POST_NOTIFICATIONS is a runtime permission only from API 33; on older versions this
            // method does nothing, and it requests only when the permission is not yet granted.
            if (OperatingSystem.IsAndroidVersionAtLeast(33))
            {
                if (global::Android.OS.Build.VERSION.SdkInt >= global::Android.OS.BuildVersionCodes.Tiramisu)
                {
                    if (ContextCompat.CheckSelfPermission(this, global::Android.Manifest.Permission.PostNotifications) != Permission.Granted)
                    {
                        ActivityCompat.RequestPermissions(this, new string[] { global::Android.Manifest.Permission.PostNotifications }, 1337);
                    }
                }
            }
        }
    }
}
