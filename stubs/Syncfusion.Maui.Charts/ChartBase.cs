// Stand-in for Syncfusion.Maui.Charts (the real library is not available here): the charts.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.Charts;

/// <summary>
/// A chart that holds its series, axes and legend and passes its BindingContext on to them; it
/// draws no plot.
/// </summary>
public abstract class ChartBase : ContentView
{
    public ChartLegend Legend { get; set; }

    protected abstract IEnumerable<BindableObject> Parts();

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        ShareBindingContext();
    }

    protected void ShareBindingContext()
    {
        foreach (var part in Parts())
        {
            SetInheritedBindingContext(part, BindingContext);
        }
    }

    protected void OnPartsChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        ShareBindingContext();
    }
}

public class ChartLegend
{
    public Syncfusion.Maui.Core.LegendPlacement Placement { get; set; }

    /// <summary>Whether tapping a legend item shows or hides its series.</summary>
    public bool ToggleSeriesVisibility { get; set; }
}

public class SfCartesianChart : ChartBase
{
    public static readonly BindableProperty SeriesProperty = BindableProperty.Create(nameof(Series), typeof(ObservableCollection<CartesianSeries>), typeof(SfCartesianChart), null,
        propertyChanged: OnSeriesChanged, defaultValueCreator: _ => new ObservableCollection<CartesianSeries>());

    private ChartTrackballBehavior trackballBehavior;

    public SfCartesianChart()
    {
        XAxes.CollectionChanged += OnPartsChanged;
        YAxes.CollectionChanged += OnPartsChanged;
        Series.CollectionChanged += OnPartsChanged;
        var tap = new TapGestureRecognizer();
        tap.Tapped += (_, e) =>
        {
            var point = e.GetPosition(this);
            TrackballBehavior?.OnTouchUp(this, (float)(point?.X ?? 0), (float)(point?.Y ?? 0));
        };
        GestureRecognizers.Add(tap);
    }

    /// <summary>Raised when the trackball shows, with the points under it.</summary>
    public event EventHandler<TrackballEventArgs> TrackballCreated;

    public ObservableCollection<CartesianSeries> Series
    {
        get => (ObservableCollection<CartesianSeries>)GetValue(SeriesProperty);
        set => SetValue(SeriesProperty, value);
    }

    public ObservableCollection<ChartAxis> XAxes { get; } = new();

    public ObservableCollection<ChartAxis> YAxes { get; } = new();

    public ChartTrackballBehavior TrackballBehavior
    {
        get => trackballBehavior;
        set
        {
            if (trackballBehavior != null)
            {
                trackballBehavior.Chart = null;
            }
            trackballBehavior = value;
            if (value != null)
            {
                value.Chart = this;
            }
        }
    }

    protected override IEnumerable<BindableObject> Parts()
    {
        return XAxes.Concat<BindableObject>(YAxes).Concat(Series ?? Enumerable.Empty<CartesianSeries>());
    }

    /// <summary>
    /// Takes, from each series, the item whose place along the x range is nearest to pointX (the
    /// items spread evenly over the chart's width).
    /// </summary>
    internal void RaiseTrackballCreated(float pointX)
    {
        var infos = new List<TrackballPointInfo>();
        double fraction = Width > 0 ? Math.Clamp(pointX / Width, 0, 1) : 0;
        foreach (var series in Series ?? Enumerable.Empty<CartesianSeries>())
        {
            var items = (series.ItemsSource as IEnumerable)?.Cast<object>().ToList();
            if (items == null || items.Count == 0)
            {
                continue;
            }
            // Picks the item by its place in the list: the stub spreads the items evenly across
            // the width and ignores their XBindingPath values, whereas the library's trackball
            // finds the point nearest to where it is plotted on the axes. For example, a width of
            // 200, a tap at x 50 and 5 items give a fraction of 0.25 and index round(0.25 × 4) =
            // 1.
            var item = items[(int)Math.Round(fraction * (items.Count - 1))];
            var y = string.IsNullOrEmpty(series.YBindingPath) ? null : item.GetType().GetProperty(series.YBindingPath)?.GetValue(item);
            infos.Add(new TrackballPointInfo(series, item, y?.ToString()));
        }
        TrackballCreated?.Invoke(this, new TrackballEventArgs(infos));
    }

    private static void OnSeriesChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var chart = (SfCartesianChart)bindable;
        if (oldValue is ObservableCollection<CartesianSeries> oldSeries)
        {
            oldSeries.CollectionChanged -= chart.OnPartsChanged;
        }
        if (newValue is ObservableCollection<CartesianSeries> newSeries)
        {
            newSeries.CollectionChanged += chart.OnPartsChanged;
        }
        chart.ShareBindingContext();
    }
}

/// <summary>A pie or doughnut chart; a doughnut's CenterView is shown in the middle.</summary>
public class SfCircularChart : ChartBase
{
    public SfCircularChart()
    {
        Series.CollectionChanged += (sender, e) =>
        {
            OnPartsChanged(sender, e);
            Content = Series.OfType<DoughnutSeries>().FirstOrDefault()?.CenterView;
        };
    }

    public ObservableCollection<CircularSeries> Series { get; } = new();

    protected override IEnumerable<BindableObject> Parts()
    {
        return Series;
    }
}
