/*
 * Builds the fuel chart view: the report header on top, with the chart and an empty view sharing
 * the row below. Visibility follows whether ListDatas has data. The series are bound from the view
 * model, and the x axis is rebuilt whenever the view model's IsByTime changes.
 */
using PelleNix.Core.Styles;
using SylaLor.Core.Widgets;
using Syncfusion.Maui.Charts;

namespace SylaLor.Core.Features;

/// <summary>
/// The fuel chart: the report header (range, vehicle, search, filter), then the chart of the fuel
/// level and speed, its x axis the distance or, by time, the clock.
/// </summary>
public class FuelChartPortrait : ContentView
{
    /// <summary>
    /// Kept as a field so SetXAxis can swap its x axis after construction.
    /// </summary>
    private readonly SfCartesianChart chart = new() { HorizontalOptions = LayoutOptions.Fill, VerticalOptions = LayoutOptions.Fill };

    public FuelChartPortrait()
    {
        chart.SetBinding(SfCartesianChart.SeriesProperty, nameof(FuelChartReportViewModel.ChartSeries));
        // The chart and the empty view sit in the same row, and opposite converters on ListDatas
        // pick which one shows.
        chart.SetBinding(IsVisibleProperty, new Binding(nameof(FuelChartReportViewModel.ListDatas), converter: AppConverters.HasDataConverter));
        chart.YAxes.Add(new NumericalAxis());
        // Distance axis until a view model is bound.
        SetXAxis(false);

        var emptyView = new EmptyView { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
        emptyView.SetBinding(IsVisibleProperty, new Binding(nameof(FuelChartReportViewModel.ListDatas), converter: AppConverters.IsEmptyDataConverter));

        var layout = new Grid { RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star) }, RowSpacing = Dimens.SpacingSm };
        layout.Add(new ReportHeaderView(), 0, 0);
        layout.Add(emptyView, 0, 1);
        layout.Add(chart, 0, 1);
        Content = layout;
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        if (BindingContext is FuelChartReportViewModel viewModel)
        {
            // Rebuilds the axis on every IsByTime change, so it matches the x path the next search
            // uses.
            viewModel.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(FuelChartReportViewModel.IsByTime)) SetXAxis(viewModel.IsByTime);
            };
            // Applies the current mode at once, since no change event has fired yet.
            SetXAxis(viewModel.IsByTime);
        }
    }

    private void SetXAxis(bool byTime)
    {
        // Cleared first so the chart keeps exactly one x axis. By time it is hourly with HH:mm
        // labels, otherwise numeric with km labels.
        chart.XAxes.Clear();
        chart.XAxes.Add(byTime
            ? new DateTimeAxis { IntervalType = DateTimeIntervalType.Hours, LabelStyle = new ChartAxisLabelStyle { LabelFormat = "HH:mm" } }
            : new NumericalAxis { LabelStyle = new ChartAxisLabelStyle { LabelFormat = "0.# km" } });
    }
}
