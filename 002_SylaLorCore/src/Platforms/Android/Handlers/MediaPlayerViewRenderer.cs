/*
 * Renders MediaPlayerView on Android with a LibVLCSharp VideoView and keeps the native view's
 * MediaPlayer in step with the element's. The native view is created on first attachment. From
 * then on, the renderer follows the element's MediaPlayerChanging event to swap players.
 */
using Android.Content;

using LibVLCSharp.Shared;
using LibVLCSharp.Platforms.Android;

using SylaLor.Core.Widgets;

using static Microsoft.Maui.Controls.Compatibility.Platform.Android.AppCompat.Platform;

namespace SylaLor.Core.Platforms.Android.Handlers
{
    public class MediaPlayerViewRenderer : Microsoft.Maui.Controls.Handlers.Compatibility.ViewRenderer<MediaPlayerView, VideoView>
    {
        public MediaPlayerViewRenderer(Context context) : base(context) { }

        protected override void OnElementChanged(Microsoft.Maui.Controls.Platform.ElementChangedEventArgs<MediaPlayerView> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                if (Control == null)
                {
                    SetNativeControl(new VideoView(Context));

                    e.NewElement.MediaPlayerChanging += OnMediaPlayerChanging;

                    // Applies a player that was already set on the element before the
                    // subscription, since no event fired for it.
                    if (Control.MediaPlayer != e.NewElement.MediaPlayer)
                        OnMediaPlayerChanging(this, new MediaPlayerChangingEventArgs(Control.MediaPlayer, e.NewElement.MediaPlayer));
                }
            }

            if (e.OldElement != null)
            {
                // Unsubscribing stops a detached element from changing this renderer's player.
                e.OldElement.MediaPlayerChanging -= OnMediaPlayerChanging;
            }
        }

        void OnMediaPlayerChanging(object? sender, MediaPlayerChangingEventArgs e)
        {
            if (Control != null)
            {
                Control.MediaPlayer = e.NewMediaPlayer;
                // Called after the swap so the VideoView re-runs its layout-change handling with
                // the new player attached.
                Control.TriggerLayoutChangeListener();
            }
        }
    }
}
