/*
 * Shows and hides a modal AndHUD progress indicator with a black mask over the current activity;
 * Dismiss closes whatever AndHUD is showing.
 */
using AndroidHUD;
using PelleNix.Core.Interfaces;
using Microsoft.Maui.ApplicationModel;

namespace PelleNix.Core.Platforms.Droid.DependencyServices
{
    public class AndroidHUDService : IHUDProvider
    {
        public void DisplayProgress(string message)
        {
            AndHUD.Shared.Show(Platform.CurrentActivity, message, -1, MaskType.Black);
        }

        public void Dismiss()
        {
            AndHUD.Shared.Dismiss();
        }
    }
}
