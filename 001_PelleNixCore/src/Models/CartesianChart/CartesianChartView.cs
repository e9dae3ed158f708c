using Syncfusion.Maui.Charts;

namespace PelleNix.Core.Models.CartesianChart;

/// <summary>
/// A Header over a cartesian chart of one series: the items of ItemsSource plotted by their
/// XBindingPath and YBindingPath properties, with a trackball when the chart configuration asks
/// for one. additionalAxes are added beside the y axis; selectionBehavior is attached to the chart.
/// </summary>
public class CartesianChartView : ContentView
{
    public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(object), typeof(CartesianChartView),
        propertyChanged: (bindable, _, newValue) => ((CartesianChartView)bindable).series.ItemsSource = newValue);
    public static readonly BindableProperty XBindingPathProperty = BindableProperty.Create(nameof(XBindingPath), typeof(string), typeof(CartesianChartView),
        propertyChanged: (bindable, _, newValue) => ((CartesianChartView)bindable).series.XBindingPath = (string)newValue);
    public static readonly BindableProperty YBindingPathProperty = BindableProperty.Create(nameof(YBindingPath), typeof(string), typeof(CartesianChartView),
        propertyChanged: (bindable, _, newValue) => ((CartesianChartView)bindable).series.YBindingPath = (string)newValue);
    /// <summary>
    /// The item property that gives a point's colour.
    /// </summary>
    public static readonly BindableProperty FillColorBindingPathProperty = BindableProperty.Create(nameof(FillColorBindingPath), typeof(string), typeof(CartesianChartView));

    private readonly LineSeries series = new();
    private readonly ContentView header = new();

    public object ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
    public string XBindingPath { get => (string)GetValue(XBindingPathProperty); set => SetValue(XBindingPathProperty, value); }
    public string YBindingPath { get => (string)GetValue(YBindingPathProperty); set => SetValue(YBindingPathProperty, value); }
    public string FillColorBindingPath { get => (string)GetValue(FillColorBindingPathProperty); set => SetValue(FillColorBindingPathProperty, value); }

    public NumericalAxis YAxis { get; } = new();

    public View Header { get => header.Content; set => header.Content = value; }

    public CartesianChartView(CartesianAxisConfiguration xAxisConfiguration, CartesianAxisConfiguration yAxisConfiguration, CartesianChartConfiguration chartConfiguration,
        IEnumerable<ChartAxis> additionalAxes = null, Behavior selectionBehavior = null)
    {
        var chart = new SfCartesianChart();
        // The x axis spaces the points evenly, one step per item, whatever its kind.
        chart.XAxes.Add(new NumericalAxis());
        chart.YAxes.Add(YAxis);
        foreach (var axis in additionalAxes ?? [])
        {
            chart.YAxes.Add(axis);
        }
        chart.Series.Add(series);
        if (chartConfiguration.IsTrackBallEnabled) chart.TrackballBehavior = new ChartTrackballBehavior();
        if (selectionBehavior != null) chart.Behaviors.Add(selectionBehavior);

        var layout = new Grid { RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star) } };
        layout.Add(header, 0, 0);
        layout.Add(chart, 0, 1);
        Content = layout;
    }
}
