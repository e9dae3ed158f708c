// Stand-in for Syncfusion.Maui.Charts (the real library is not available here): chart axes.
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.Charts;

/// <summary>An axis of a cartesian chart; it takes the chart's BindingContext.</summary>
public abstract class ChartAxis : BindableObject
{
    public ChartAxisLabelStyle LabelStyle { get; set; }

    /// <summary>Where the other axis crosses this one.</summary>
    public object CrossesAt { get; set; }
}

public class NumericalAxis : ChartAxis
{
    public double Interval { get; set; }

    public double? Minimum { get; set; }

    public double? Maximum { get; set; }
}

public class DateTimeAxis : ChartAxis
{
    public static readonly BindableProperty MinimumProperty = BindableProperty.Create(nameof(Minimum), typeof(DateTime?), typeof(DateTimeAxis), null);

    public static readonly BindableProperty MaximumProperty = BindableProperty.Create(nameof(Maximum), typeof(DateTime?), typeof(DateTimeAxis), null);

    public double Interval { get; set; }

    public DateTimeIntervalType IntervalType { get; set; }

    public DateTime? Minimum
    {
        get => (DateTime?)GetValue(MinimumProperty);
        set => SetValue(MinimumProperty, value);
    }

    public DateTime? Maximum
    {
        get => (DateTime?)GetValue(MaximumProperty);
        set => SetValue(MaximumProperty, value);
    }
}

public class ChartAxisLabelStyle
{
    public double FontSize { get; set; }

    /// <summary>A .NET format for the axis labels, e.g. "H'h'" or "##.##°C".</summary>
    public string LabelFormat { get; set; }
}

public class ChartAxisLoadedEventArgs : EventArgs
{
}
