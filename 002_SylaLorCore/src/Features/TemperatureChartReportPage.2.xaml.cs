/*
 * Builds a temperature line chart page in code: two axis configurations and a general chart
 * configuration feed a CartesianChartView, whose item, x, y and fill-colour paths are bound to the
 * view model's Data items and their Time, Temperature and Color members. The y axis is then pinned
 * to a fixed range, and a header of title and temperature labels is attached before the chart
 * becomes the page content. LoadDataTemplate builds the same two-label header but binds by path
 * only.
 */
namespace SylaLor.Core.Features;

using PelleNix.Core.Models.CartesianChart;
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using Syncfusion.Maui.Charts;

[XamlFilePath("Features\\Report\\TemperatureChart\\Views\\TemperatureChartReportPage.xaml")]
public partial class TemperatureChartReportPage : ViewBase<TemperatureChartViewModel>
{
    public TemperatureChartReportPage()
    {
        // The category x axis treats each Time value as a discrete label rather than a scaled
        // quantity; zooming is enabled only on this axis, and overlapping labels are kept.
        CartesianAxisConfiguration xAxisConfig = new()
        {
            AxisConfigRequiresUpdate = false,
            RequiresUpdate = false,
            AxisPosition = Syncfusion.Maui.Charts.ChartAxisPosition.Start,
            AxisType = Syncfusion.Maui.Charts.ChartAxisType.Category,
            EnableZooming = true,
            RangePaddingType = Syncfusion.Maui.Charts.ChartRangePaddingType.None,
            DesiredIntervals = 3,
            IsInversed = false,
            HideOverlappingLabels = false,
            LabelAlignmet = Syncfusion.Maui.Charts.LabelAlignment.End,
            Label = Translator.TimeOfTemp,
            TrackballLabel = Translator.TimeOfTemp,
        };

        // The numeric y axis sits at the End position; with padding type None, the visible range
        // stays at exactly the minimum and maximum set below.
        CartesianAxisConfiguration yAxisConfig = new()
        {
            AxisConfigRequiresUpdate = false,
            RequiresUpdate = false,
            AxisPosition = Syncfusion.Maui.Charts.ChartAxisPosition.End,
            AxisType = Syncfusion.Maui.Charts.ChartAxisType.Numeric,
            EnableZooming = false,
            RangePaddingType = Syncfusion.Maui.Charts.ChartRangePaddingType.None,
            DesiredIntervals = 5,
            IsInversed = false,
            HideOverlappingLabels = true,
            LabelAlignmet = Syncfusion.Maui.Charts.LabelAlignment.End,
            Label = Translator.Temperature,
            TrackballLabel = Translator.Temperature,
        };

        // The trackball snaps to the nearest point, while tooltips and selection stay off.
        CartesianChartConfiguration generalChartConfig = new()
        {
            CartesianChartType = CartesianChartType.Line,
            ItemsSourceRequiresUpdate = false,
            IsSelectionEnabled = false,
            IsTooltipEnabled = false,
            IsTrackBallEnabled = true,
            ShowTrackballInfo = false,
            ValueSelectionMode = Syncfusion.Maui.Charts.TrackballSelectionMode.FindNearestPoint,
            IsFastLineChart = true,
        };

        CartesianChartView view = new(xAxisConfig, yAxisConfig, generalChartConfig, additionalAxes: null, selectionBehavior: null);
        view.BindingContext = this.ViewModel;

        // Paths come from nameof, so renaming TemperatureChartModel members keeps these bindings
        // in step; each item must expose Time, Temperature and Color.
        view.SetBinding(CartesianChartView.ItemsSourceProperty, nameof(ViewModel.Data));
        view.SetBinding(CartesianChartView.XBindingPathProperty, nameof(TemperatureChartModel.Time));
        view.SetBinding(CartesianChartView.YBindingPathProperty, nameof(TemperatureChartModel.Temperature));
        view.SetBinding(CartesianChartView.FillColorBindingPathProperty, nameof(TemperatureChartModel.Color));
        // Shows up to four decimals; for example, 23.45678 renders as 23.4568.
        view.YAxis.LabelStyle = new ChartAxisLabelStyle
        {
            LabelFormat = "#.####",
        };

        // Readings outside -50 to 200 fall beyond the visible range.
        view.YAxis.Maximum = 200;
        view.YAxis.Minimum = -50;
        // The second label formats the temperature with up to five decimals and a unit, so 21.5
        // becomes "21.5 °C", and takes its text colour from the Color member.
        view.Header = new StackLayout
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            Spacing = Dimens.NoSpacing,
            Children =
            {
                new CustomLabel
                {
                    Style = Styles.BoldText,
                }
                .BindText(source: this.BindingContext, path: nameof(TemperatureChartModel.Title)),

                new CustomLabel
                {
                    FontSize = 38,
                    Style = Styles.BoldText,
                }
                .BindText(source: this.BindingContext, path: nameof(TemperatureChartModel.Temperature), stringFormat: "{0:0.#####} °C")
                .BindTextColor(source: this.BindingContext, path: nameof(TemperatureChartModel.Color)),
            },
        };

        // The chart view, header included, replaces the page's whole content.
        this.Content = view;
    }

    /// <summary>
    /// Mirrors the constructor's header layout, but the labels bind without taking
    /// this.BindingContext as their source.
    /// </summary>
    private object LoadDataTemplate() =>
    new StackLayout
    {
        HorizontalOptions = LayoutOptions.CenterAndExpand,
        Spacing = Dimens.NoSpacing,
        Children =
        {
            new CustomLabel { Style = Styles.BoldText }
            .BindText(path: nameof(TemperatureChartModel.Title)),

            new CustomLabel
            {
                FontSize = 38,
                Style = Styles.BoldText,
            }
            .BindText(path: nameof(TemperatureChartModel.Temperature), stringFormat: "{0:0.#####} °C")
            .BindTextColor(path: nameof(TemperatureChartModel.Color)),
        }
    };
}
