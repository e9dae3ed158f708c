/*
 * Builds the data template for a grid cell that stacks a row's start and end times in two labels,
 * both formatted as hours and minutes. Tapping the cell runs the detail command from root's
 * binding context and passes it the row item.
 */
using Microsoft.Extensions.DependencyInjection;
using Syncfusion.Maui.DataGrid;
using Syncfusion.Maui.DataGrid.DataPager;


using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using PelleNix.Localization;

namespace SylaLor.Core.Features;

public partial class ActivityDetailsPortrait : ContentView
{
    private DataTemplate CreateTimeRangeTemplate()
    {
        // The factory runs once per realized cell, so each cell gets its own labels and gesture.
        return new DataTemplate(() =>
        {
            var tapGesture = new TapGestureRecognizer
            {
                NumberOfTapsRequired = 1
            };
            // The path goes through root's BindingContext, so the command comes from root rather
            // than from the row item that the cell is bound to.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.PushReportDetailCommand", source: root));
            // "." passes the whole row object as the command parameter.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

            var startLabel = new CustomLabel
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                TextColor = AppColors.PrimaryColor,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            // The backslash escapes the colon in the custom format, so nine hours five minutes
            // shows as 09:05.
            startLabel.SetBinding(Label.TextProperty, new Binding("StartTimes", stringFormat: "{0:hh\\:mm}"));

            var endLabel = new CustomLabel
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                TextColor = AppColors.PrimaryColor,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            endLabel.SetBinding(Label.TextProperty, new Binding("EndTimes", stringFormat: "{0:hh\\:mm}"));

            var layout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Spacing = Dimens.NoSpacing,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            // The gesture is attached to the layout, so a tap on either label triggers the
            // command.
            layout.GestureRecognizers.Add(tapGesture);
            layout.Children.Add(startLabel);
            layout.Children.Add(endLabel);

            return layout;
        });
    }
}
