namespace SylaLor.Core.Features;

public partial class MonitorVideoListPortrait : ContentView
{
    public MonitorVideoListPortrait()
    {
        InitializeComponent();
        SizeChanged += (_, _) => Dispatcher.Dispatch(AdjustSquareDimensions);
        listView.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == BindableLayout.ItemsSourceProperty.PropertyName) Dispatcher.Dispatch(AdjustSquareDimensions);
        };
    }

    /// <summary>
    /// Sizes the channel tiles to fill the video area: one column for up to two channels, two
    /// columns otherwise.
    /// </summary>
    public void AdjustSquareDimensions()
    {
        if (BindingContext is not MonitorVideoListViewModel viewModel || viewModel.ItemsSource is not { Count: > 0 } players) return;
        if (Width <= 0 || boxmedia.Height <= 0) return;
        var columns = players.Count <= 2 ? 1 : 2;
        var rows = (players.Count + columns - 1) / columns;
        foreach (var player in players)
        {
            player.Width = Math.Floor(Width / columns) - 2;
            player.Height = Math.Floor(boxmedia.Height / rows);
        }
    }
}
