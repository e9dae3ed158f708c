// Stands in for the Android handlers that SylaLor.Core registers for its video view and tabbed pages.
using LibVLCSharp.Shared;
using Microsoft.Maui.Handlers;
using SylaLor.Core.Widgets;

namespace SylaLor.Core.Platforms.Android.Handlers
{
    /// <summary>
    /// Shows a MediaPlayerView's player: it takes the view's player when connected and each new
    /// one the view announces, and records it as the player it shows.
    /// </summary>
    public class MediaPlayerViewRenderer : ViewHandler<MediaPlayerView, object>
    {
        public MediaPlayerViewRenderer() : base(ViewMapper)
        {
        }

        public MediaPlayer MediaPlayer { get; private set; }

        protected override object CreatePlatformView() => new object();

        protected override void ConnectHandler(object platformView)
        {
            base.ConnectHandler(platformView);
            VirtualView.MediaPlayerChanging += OnMediaPlayerChanging;
            MediaPlayer = VirtualView.MediaPlayer;
        }

        protected override void DisconnectHandler(object platformView)
        {
            VirtualView.MediaPlayerChanging -= OnMediaPlayerChanging;
            base.DisconnectHandler(platformView);
        }

        private void OnMediaPlayerChanging(object sender, MediaPlayerChangingEventArgs e) => MediaPlayer = e.NewMediaPlayer;
    }

    /// <summary>
    /// The tabbed pages' handler: the plain tabbed view handler.
    /// </summary>
    public class ExtendedTabbedPageRenderer : TabbedViewHandler
    {
    }
}
