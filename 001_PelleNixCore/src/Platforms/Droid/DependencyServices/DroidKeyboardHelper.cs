/*
 * Hides the soft keyboard for the focused view of the current activity, then clears focus from the
 * activity's root view.
 */
using Android.App;
using Android.Content;
using Android.Views.InputMethods;
using PelleNix.Core.Interfaces;
using Microsoft.Maui.ApplicationModel;

namespace PelleNix.Core.Platforms.Droid.DependencyServices
{
    public class DroidKeyboardHelper : IKeyboardHelper
    {
        /// <summary>
        /// Dismisses the virtual keyboard.
        /// </summary>
        public void HideKeyboard()
        {
            var inputMethodManager = Platform.AppContext.GetSystemService(Context.InputMethodService) as InputMethodManager;
            if (inputMethodManager != null)
            {
                var activity = Platform.CurrentActivity;
                // With no focused view the token is null; the decor view's focus is still cleared
                // afterwards.
                var token = activity.CurrentFocus?.WindowToken;
                inputMethodManager.HideSoftInputFromWindow(token, HideSoftInputFlags.None);

                activity.Window.DecorView.ClearFocus();
            }
        }
    }
}
