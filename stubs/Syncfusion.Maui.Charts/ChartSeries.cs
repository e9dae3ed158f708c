// Stand-in for Syncfusion.Maui.Charts (the real library is not available here): chart series.
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.Charts;

/// <summary>A series: the items it plots and the item properties that give each point's x and y.</summary>
public abstract class ChartSeries : BindableObject
{
    public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(object), typeof(ChartSeries), null);

    public static readonly BindableProperty PaletteBrushesProperty = BindableProperty.Create(nameof(PaletteBrushes), typeof(IList<Brush>), typeof(ChartSeries), null);

    public object ItemsSource
    {
        get => GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    public IList<Brush> PaletteBrushes
    {
        get => (IList<Brush>)GetValue(PaletteBrushesProperty);
        set => SetValue(PaletteBrushesProperty, value);
    }

    public string XBindingPath { get; set; }

    public string YBindingPath { get; set; }
}

public abstract class CartesianSeries : ChartSeries
{
}

public class LineSeries : CartesianSeries
{
}

public abstract class CircularSeries : ChartSeries
{
}

public class DoughnutSeries : CircularSeries
{
    /// <summary>The hole's radius as a fraction of the chart's radius.</summary>
    public double InnerRadius { get; set; } = 0.4;

    /// <summary>A view shown in the hole.</summary>
    public View CenterView { get; set; }
}
