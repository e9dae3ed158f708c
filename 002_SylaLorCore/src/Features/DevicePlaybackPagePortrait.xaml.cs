/*
 * Code-behind for a portrait view whose tap handler focuses the channel picker on the main thread,
 * which opens it.
 */
using SylaLor.Core.Styles;

namespace SylaLor.Core.Features;

public partial class DevicePlaybackPagePortrait : ContentView
{
    public DevicePlaybackPagePortrait()
	{
		InitializeComponent();
	}

    private void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            // An already focused picker is unfocused first, so the following Focus call acts on an
            // unfocused control.
            if (pickerChannel.IsFocused)
            {
                pickerChannel.Unfocus();
            };
            pickerChannel.Focus();
        });
    }
}
