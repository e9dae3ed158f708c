/*
 * Builds a cell template for the portrait station-details report that stacks two centred labels:
 * the bound TimeOutStation value passed through the time converter, then through the date
 * converter.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace SylaLor.Core.Features
{
    [XamlFilePath("Features\\Report\\StationDetails\\Views\\PortraitLayouts\\StationDetailsReportPortrait.xaml")]
    public partial class StationDetailsReportPortrait : ContentView
    {
        private static DataTemplate CreateTimeOutStationTemplate()
        {
            // The factory runs each time the template creates content, so every cell gets its own
            // layout and labels, and the binding paths resolve against that cell's BindingContext.
            return new DataTemplate(() =>
            {
                var layout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Spacing = Dimens.NoSpacing,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };

                var timeLabel = new CustomLabel
                {
                    HorizontalOptions = LayoutOptions.CenterAndExpand
                };
                timeLabel.SetBinding(Label.TextProperty, new Binding("TimeOutStation", converter: AppConverters.TimeConverter));
                timeLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
                layout.Children.Add(timeLabel);

                var dateLabel = new CustomLabel
                {
                    HorizontalOptions = LayoutOptions.CenterAndExpand
                };
                // Binds the same property as the time label with a different converter; the order
                // the labels are added puts the time above the date.
                dateLabel.SetBinding(Label.TextProperty, new Binding("TimeOutStation", converter: AppConverters.DateConverter));
                dateLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
                layout.Children.Add(dateLabel);

                return layout;
            });
        }
    }
}
