/*
 * Code-behind that loads the XAML layout of the single-video playback view.
 */
namespace SylaLor.Core.Features;

public partial class VideoPlaybackMediaPortrait : ContentView
{
    public VideoPlaybackMediaPortrait()
    {
        InitializeComponent();
    }
}
