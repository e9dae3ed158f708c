/*
 * Provides static entry points that wrap a DrawerView in a BaseDrawer and hand it to DrawerPopup
 * for opening, and forward a return value to DrawerPopup when closing.
 */
using PelleNix.Localization;

namespace PelleNix.Core.Widgets
{
    public class Drawer
    {
        public static Task<T> Open<T>(DrawerView view) where T : new()
        {
            return DrawerPopup.Open<T>(new BaseDrawer(view), true);
        }
        public static Task<string> Open(DrawerView view)
        {
            return DrawerPopup.Open(new BaseDrawer(view), true);
        }
        /// <summary>
        /// A call that passes only a view binds to the one-parameter overload above, so this
        /// overload is reached only when the fade flag is given explicitly.
        /// </summary>
        public static Task<string> Open(DrawerView view, bool isFadeBackground = true)
        {
            return DrawerPopup.Open(new BaseDrawer(view) , isFadeBackground);
        }

        public static Task Close(object returnValue = null)
        {
            return DrawerPopup.Close(returnValue);
        }
    }
}
