using PelleNix.Core.Helpers;
using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The video playback tabs: the chart of the periods recorded, video recorded on the device, and
    /// video uploaded to the cloud. Each tab gets the parameters the page was opened with (the
    /// vehicle, if any).
    /// </summary>
    public class PlaybackVideoPage : TabbedPage
    {
        private static readonly (string Page, string Title)[] Tabs =
        [
            ("CameraTimeChartPage", "PLAYBACKVIDEO_TITLE_CHART"),
            ("DevicePlaybackPage", "PLAYBACKVIDEO_TITLE_DEVICE"),
            ("VideoCloudPage", "PLAYBACKVIDEO_TITLE_CLOUD"),
        ];

        public PlaybackVideoPage(NavigationParameters parameters)
        {
            NavigationPage.SetHasNavigationBar(this, false);
            SelectedTabColor = PelleNix.Core.Styles.AppColors.PrimaryColor;
            UnselectedTabColor = PelleNix.Core.Styles.AppColors.TextSecondaryColor;
            foreach (var (name, title) in Tabs)
            {
                if (!NavigationService.DictPage.TryGetValue(name, out var type)) continue;
                var page = (Page)ServiceHelpers.Services.GetRequiredService(type);
                type.GetProperty("ViewModelParameters")?.SetValue(page, parameters);
                page.SetBinding(TitleProperty, LocalizationResourceManager.Current.GetBindingValue(title));
                Children.Add(page);
            }
        }
    }
}
