/*
 * Tab page for routes that first shows a centered spinner and swaps in the real route view after a
 * short delay. On iOS it pads the page by the safe-area insets and replaces the bottom inset with
 * a fixed value. The route view is built once, and later orientation changes keep it.
 */
using PelleNix.Core.Helpers;
using PelleNix.Core.Styles;
using PelleNix.Localization;
using SylaLor.Core.Styles;
using SylaLor.Core.Widgets;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific;
using Application = Microsoft.Maui.Controls.Application;

namespace SylaLor.Core.Features;

public class RoutePage : ViewBase<RouteViewModel>
{
    public RoutePage()
    {
        Title = LocalizationResourceManager.Current["ROUTE_TITLE"];
        PageToolBar = new ToolBarView();
        PageMode = PageMode.Tab;

        PageContent = new ContentView
        {
            Content = new ActivityIndicator()
            {
                IsRunning = true,
                Color = AppColors.PrimaryColor,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            }
        };
        if (DeviceInfo.Platform == DevicePlatform.iOS)
        {
            var safeAreaInsets = this.On<iOS>().SafeAreaInsets();

            if (AppleSafeAreaHelper.IsSafeAreaDevice())
            {
                safeAreaInsets.Bottom = GpsDimens.SafeAreaInsetsBottom;
            }
            else
            {
                // Devices without a safe area get a bottom inset 30 smaller than the shared value.
                safeAreaInsets.Bottom = GpsDimens.SafeAreaInsetsBottom - 30;
            }

            Padding = safeAreaInsets;

        }
    }

    protected override void SetupLandscapeLayout()
    {
        if (_loadedPage) return;

        // Creation is deferred 100 ms on the dispatcher, so the spinner stays on screen until
        // then.
        Application.Current.Dispatcher.DispatchDelayed(TimeSpan.FromMilliseconds(100), () =>
        {
            PageContent = new RoutePortrait();
            _loadedPage = true;
        });
    }

    protected override void SetupPortraitLayout()
    {
        if (_loadedPage) return;
        Application.Current.Dispatcher.DispatchDelayed(TimeSpan.FromMilliseconds(100), () =>
        {
            PageContent = new RoutePortrait();
            _loadedPage = true;
        });
    }

    /// <summary>
    /// Set only inside the delayed callback. Both layout methods return early once it is true.
    /// </summary>
    bool _loadedPage;
}
