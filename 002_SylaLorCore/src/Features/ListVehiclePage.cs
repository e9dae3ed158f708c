/*
 * Shows a centered spinner on a tab page, then replaces it with the landscape or portrait list
 * layout about 100 ms after a layout setup call. Once a layout has been swapped in, later
 * orientation changes leave it in place.
 */
using PelleNix.Core.Styles;
using SylaLor.Core.Widgets;

namespace SylaLor.Core.Features;

public class ListVehiclePage : ViewBase<ListVehicleViewModel>
{
    public ListVehiclePage()
    {
        PageMode = PageMode.Tab;
        PageToolBar = new ToolBarView();
        PageContent = new ContentView
        {
            Content = new ActivityIndicator
            {
                IsRunning = true,
                Color = AppColors.PrimaryColor,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            }
        };
    }

    /// <summary>
    /// Set only inside the delayed callbacks; once true, both setup methods return without touching
    /// the content.
    /// </summary>
    private bool _loadedPage;

    protected override void SetupLandscapeLayout()
    {
        if (_loadedPage)
        {
            return;
        }
        
        // Runs on the UI dispatcher after 100 ms, so the spinner stays visible until then.
        Application.Current!.Dispatcher.DispatchDelayed(TimeSpan.FromMilliseconds(100), () =>
        {
            PageContent = new ListVehicleLandscape();
            _loadedPage = true;
        });
    }

    protected override void SetupPortraitLayout()
    {
        if (_loadedPage)
        {
            return;
        }
        
        // Same delayed swap as the landscape path, with the portrait view.
        Application.Current!.Dispatcher.DispatchDelayed(TimeSpan.FromMilliseconds(100), () =>
        {
            PageContent = new ListVehiclePortrait();
            _loadedPage = true;
        });
    }
}
