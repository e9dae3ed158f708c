/*
 * Launcher activity with the splash theme. It hands its intent to the Firebase push manager on
 * creation and on new intents, then starts MainActivity on resume.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using AndroidX.AppCompat.App;
using PelleNix.Firebase;

namespace SylaLor.DRALAVO
{
    /// <summary>
    /// NoHistory drops this activity once it is left, so Back from MainActivity does not return
    /// here.
    /// </summary>
    [Activity(MainLauncher = true, NoHistory = true, Theme = "@style/MainTheme.Splash", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SplashScreenActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            FirebasePushNotificationManager.ProcessIntent(this, Intent, true);
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            FirebasePushNotificationManager.ProcessIntent(this, Intent, true);
        }

        protected override void OnResume()
        {
            base.OnResume();

            StartActivity(new Intent(Application.Context, typeof(MainActivity)));
        }
    }
}
