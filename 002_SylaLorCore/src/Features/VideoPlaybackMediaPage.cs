/*
 * Builds the page that plays back one recorded device video: a navigation bar with the localized
 * device-playback title, a close icon that calls ClosePage on the view model, and the portrait
 * layout as content.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// Plays back one video recorded on a vehicle's device. Closing the page ends the playback.
    /// </summary>
    public class VideoPlaybackMediaPage : ViewBase<VideoPlaybackMediaViewModel>
    {
        public VideoPlaybackMediaPage()
        {
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("PLAYBACKVIDEO_TITLE_DEVICE"));
            var closeIcon = new ImageIcon { IconSize = Dimens.ImageIconMd, Source = "ic_close", IconColor = AppColors.PrimaryColor, HorizontalOptions = LayoutOptions.End };
            closeIcon.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => ViewModel.ClosePage(null)) });
            PageToolBar = closeIcon;
        }

        protected override void SetupPortraitLayout()
        {
            // Only a portrait layout is supplied; it holds the single player.
            PageContent = new VideoPlaybackMediaPortrait();
        }
    }
}
