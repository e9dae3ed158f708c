// Stand-in for Syncfusion.Maui.Charts (the real library is not available here): the trackball.
namespace Syncfusion.Maui.Charts;

/// <summary>
/// Shows the points nearest to a touch on its chart; showing raises the chart's TrackballCreated
/// with those points.
/// </summary>
public class ChartTrackballBehavior
{
    public LabelDisplayMode DisplayMode { get; set; }

    public ChartTrackballActivationMode ActivationMode { get; set; }

    public bool ShowLine { get; set; }

    public bool ShowMarkers { get; set; }

    internal SfCartesianChart Chart { get; set; }

    /// <summary>Shows the trackball at a point of the chart.</summary>
    public void Show(float pointX, float pointY)
    {
        Chart?.RaiseTrackballCreated(pointX);
    }

    /// <summary>Called when a touch on the chart ends. The trackball is not drawn here, so by default nothing happens.</summary>
    protected internal virtual void OnTouchUp(ChartBase chart, float pointX, float pointY)
    {
    }
}

public class TrackballEventArgs : EventArgs
{
    internal TrackballEventArgs(List<TrackballPointInfo> trackballPointsInfo)
    {
        TrackballPointsInfo = trackballPointsInfo;
    }

    public List<TrackballPointInfo> TrackballPointsInfo { get; }
}

public class TrackballPointInfo
{
    internal TrackballPointInfo(ChartSeries series, object dataItem, string label)
    {
        Series = series;
        DataItem = dataItem;
        Label = label;
    }

    public ChartSeries Series { get; }

    public object DataItem { get; }

    /// <summary>The point's y value as text.</summary>
    public string Label { get; }
}
