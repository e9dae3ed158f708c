/*
 * Supplies the cell template for the time-in column: a data template whose cells stack the row's
 * TimeInStation twice through different converters, centred in the cell.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using Microsoft.Maui.Controls;
using Syncfusion.Maui.Charts;

namespace SylaLor.Core.Features;

public partial class StationDetailsReportPortrait : ContentView
{
    private void DateTimeAxis_Loaded(object sender, ChartAxisLoadedEventArgs e)
    {
        var axis = sender as DateTimeAxis;
    }

    /// <summary>
    /// Both labels bind TimeInStation: the converters show the time on top and the date below, with
    /// no spacing between them.
    /// </summary>
    private DataTemplate CreateTimeInStationTemplate()
    {
        // The factory runs for each cell created, so every cell gets its own labels and stack
        // instead of sharing instances.
        return new DataTemplate(() =>
        {
            var timeLabel = new CustomLabel
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };
            timeLabel.SetBinding(Label.TextProperty, new Binding("TimeInStation", converter: AppConverters.TimeConverter));

            var dateLabel = new CustomLabel
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };
            dateLabel.SetBinding(Label.TextProperty, new Binding("TimeInStation", converter: AppConverters.DateConverter));

            // CenterAndExpand on the stack and on both labels keeps the pair centred both ways
            // inside the cell.
            var stack = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Spacing = Dimens.NoSpacing,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };
            stack.Children.Add(timeLabel);
            stack.Children.Add(dateLabel);

            return stack;
        });
    }

}
