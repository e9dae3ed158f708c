using LibVLCSharp.Shared;

namespace SylaLor.Core.Widgets;

/// <summary>
/// Shows the video of a LibVLC MediaPlayer; the platform's handler draws it. Before MediaPlayer
/// changes, MediaPlayerChanging tells the handler the old and the new player.
/// </summary>
public class MediaPlayerView : View
{
    public static readonly BindableProperty MediaPlayerProperty = BindableProperty.Create(nameof(MediaPlayer), typeof(MediaPlayer), typeof(MediaPlayerView),
        propertyChanging: (bindable, oldValue, newValue) =>
        {
            var view = (MediaPlayerView)bindable;
            view.MediaPlayerChanging?.Invoke(view, new MediaPlayerChangingEventArgs((MediaPlayer)oldValue, (MediaPlayer)newValue));
        });

    public event EventHandler<MediaPlayerChangingEventArgs> MediaPlayerChanging;

    public MediaPlayer MediaPlayer
    {
        get => (MediaPlayer)GetValue(MediaPlayerProperty);
        set => SetValue(MediaPlayerProperty, value);
    }
}
