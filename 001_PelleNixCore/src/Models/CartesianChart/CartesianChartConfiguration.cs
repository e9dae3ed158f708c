using Syncfusion.Maui.Charts;

namespace PelleNix.Core.Models.CartesianChart;

public enum CartesianChartType
{
    Line
}

/// <summary>
/// How a CartesianChartView draws its series and what touching it shows.
/// </summary>
public class CartesianChartConfiguration
{
    public CartesianChartType CartesianChartType { get; set; }

    public bool ItemsSourceRequiresUpdate { get; set; }

    public bool IsSelectionEnabled { get; set; }

    public bool IsTooltipEnabled { get; set; }

    public bool IsTrackBallEnabled { get; set; }

    public bool ShowTrackballInfo { get; set; }

    public TrackballSelectionMode ValueSelectionMode { get; set; }

    public bool IsFastLineChart { get; set; }
}

/// <summary>
/// One axis of a CartesianChartView: where it sits, its kind and scale, and its titles.
/// </summary>
public class CartesianAxisConfiguration
{
    public bool AxisConfigRequiresUpdate { get; set; }

    public bool RequiresUpdate { get; set; }

    public ChartAxisPosition AxisPosition { get; set; }

    public ChartAxisType AxisType { get; set; }

    public bool EnableZooming { get; set; }

    public ChartRangePaddingType RangePaddingType { get; set; }

    public int DesiredIntervals { get; set; }

    public bool IsInversed { get; set; }

    public bool HideOverlappingLabels { get; set; }

    public LabelAlignment LabelAlignmet { get; set; }

    public string Label { get; set; }

    public string TrackballLabel { get; set; }
}
