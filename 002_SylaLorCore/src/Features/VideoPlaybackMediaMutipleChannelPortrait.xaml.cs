/*
 * Sizes each camera player in the bound view model so the players tile the height of boxmedia and
 * the width of this view. The sizing is recomputed through the dispatcher when listView's
 * ItemsSource changes, and on size changes only on Android.
 */
using System.ComponentModel;
using SylaLor.Core.Widgets;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Layouts;

namespace SylaLor.Core.Features;

public partial class VideoPlaybackMediaMutipleChannelPortrait : ContentView
{
    public VideoPlaybackMediaMutipleChannelPortrait()
	{
        InitializeComponent();
        this.SizeChanged += Page_SizeChanged;
        this.listView.PropertyChanged += ListView_PropertyChanged;

    }

    public void AdjustSquareDimensions()
    {
        if (this.BindingContext is VideoPlaybackMediaMutipleChannelViewModel viewModels)
        {
            int itemColumnPerRow = 2;
            // Returns until layout has given both the view and boxmedia a positive size.
            if (Width <= 0 || this.boxmedia.Height <= 0 ||
                itemColumnPerRow <= 0 || viewModels == null)
                return;

            var viewModel = viewModels.CameraPlayers;
            if (viewModel != null && viewModel.Count > 0)
            {
                double itemWidth = 0;
                double itemHeight = 0;
                // One or two players are stacked in a single column, e.g. 2 players in a 600-high
                // boxmedia get 300 each.
                if (viewModel.Count <= 2)
                {
                    itemColumnPerRow = 1;
                    itemHeight = Math.Floor((this.boxmedia.Height / viewModel.Count) / itemColumnPerRow);
                }
                else
                {
                    itemColumnPerRow = 2;
                    if (viewModel.Count % itemColumnPerRow == 0)
                    {
                        itemHeight = Math.Floor(this.boxmedia.Height / (viewModel.Count / itemColumnPerRow));
                    }
                    else
                    {
                        // Odd counts round up to whole rows, e.g. 5 players give (5+1)/2 = 3 rows,
                        // so 600 high yields 200 each.
                        itemHeight = Math.Floor(this.boxmedia.Height / ((viewModel.Count + 1) / itemColumnPerRow));
                    }
                }

                itemWidth = Math.Floor(this.Width / itemColumnPerRow);
                foreach (var cam in viewModel)
                {
                    // A 400-wide view with two columns gives 200, set as 198.
                    cam.Width = itemWidth - 2;
                    cam.Height = itemHeight;
                }
            }
        }
    }

    private void Page_SizeChanged(object sender, EventArgs e)
    {
        if (DeviceInfo.Platform == DevicePlatform.Android)
            this.Dispatcher.Dispatch(AdjustSquareDimensions);
    }
    private void ListView_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == "ItemsSource")
        {
            // Queued on the dispatcher rather than run inline.
            this.Dispatcher.Dispatch(AdjustSquareDimensions);
        }
    }

}
