/*
 * Locks the current activity to landscape or portrait by setting its RequestedOrientation; the
 * lock stays until changed again, and with no current activity the call does nothing.
 */
using Android.App;
using Android.Content.PM;
using PelleNix.Core.Interfaces;
using Microsoft.Maui.ApplicationModel;

namespace PelleNix.Core.Platforms.Droid.DependencyServices
{
    public class ScreenOrientServices : IScreenOrientServices
    {
        public void ForceLandscape()
        {
            Activity activity = Platform.CurrentActivity;
            if (activity != null)
            {
                activity.RequestedOrientation = ScreenOrientation.Landscape;
            }
        }

        public void ForcePortrait()
        {
            Activity activity = Platform.CurrentActivity;
            if (activity != null)
            {
                activity.RequestedOrientation = ScreenOrientation.Portrait;
            }
        }
    }
}
