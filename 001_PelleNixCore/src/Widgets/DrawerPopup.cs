using PelleNix.Core.Styles;
using Mopups.Pages;
using Mopups.Services;

namespace PelleNix.Core.Widgets
{
    /// <summary>
    /// The popup page that shows a DrawerView at the bottom of the screen.
    /// </summary>
    public class BaseDrawer : PopupPage
    {
        public DrawerView View { get; }

        public BaseDrawer(DrawerView view)
        {
            View = view;
            view.VerticalOptions = LayoutOptions.End;
            Content = view;
        }

        protected override bool OnBackgroundClicked()
        {
            _ = DrawerPopup.Close(null);
            return false;
        }
    }

    /// <summary>
    /// Opens one drawer at a time and hands back the value it closes with.
    /// </summary>
    public static class DrawerPopup
    {
        private static BaseDrawer current;
        private static TaskCompletionSource<object> result;

        public static async Task<T> Open<T>(BaseDrawer drawer, bool isFadeBackground) where T : new()
        {
            return await Show(drawer, isFadeBackground) is T value ? value : default;
        }

        public static async Task<string> Open(BaseDrawer drawer, bool isFadeBackground)
        {
            return await Show(drawer, isFadeBackground) as string;
        }

        /// <summary>
        /// Closes the open drawer; its Open call completes with returnValue.
        /// </summary>
        public static async Task Close(object returnValue)
        {
            var drawer = current;
            if (drawer is null) return;
            current = null;
            await MopupService.Instance.RemovePageAsync(drawer);
            drawer.View.OnClose();
            result.TrySetResult(returnValue);
        }

        private static async Task<object> Show(BaseDrawer drawer, bool isFadeBackground)
        {
            await Close(null);
            current = drawer;
            result = new TaskCompletionSource<object>();
            drawer.BackgroundColor = isFadeBackground ? AppColors.PoupUpColor : Colors.Transparent;
            await MopupService.Instance.PushAsync(drawer);
            drawer.View.OnDrawerChangeSize(DrawerStatus.Opened);
            return await result.Task;
        }
    }
}
