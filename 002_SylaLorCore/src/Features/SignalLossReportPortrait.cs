/*
 * Builds a list cell template that shows each item's TotalTimes as a centered label; tapping it
 * runs the view's detail command with that item.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;

namespace SylaLor.Core.Features;

public partial class SignalLossReportPortrait : ContentView
{
    private DataTemplate CreateTotalTimesTemplate()
    {
        return new DataTemplate(() =>
        {
            var totalTimesLabel = new CustomLabel
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            totalTimesLabel.SetBinding(Label.TextProperty, new Binding("TotalTimes", converter: AppConverters.FormatTimeSpan24hConverter));

            var detailTap = new TapGestureRecognizer
            {
                NumberOfTapsRequired = 1
            };
            // Inside the template the binding context is the list item, so the command is read
            // from this view's BindingContext instead.
            detailTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.PushReportDetailCommand", source: this));
            // Passes the whole tapped item as the command parameter.
            detailTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            totalTimesLabel.GestureRecognizers.Add(detailTap);

            return totalTimesLabel;
        });
    }
}
