/*
 * Builds the item template for the fuel summary list: a centered vertical stack showing each
 * record's start and end times as formatted dates, which opens the report detail when tapped.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features;

public partial class FuelSummariesTotalPortrait
{
    private object LoadDataTemplate()
    {
        StackLayout stackHeader = new StackLayout
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            Spacing = Dimens.NoSpacing,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        TapGestureRecognizer tapGesture = new TapGestureRecognizer();
        // The command is read from root's BindingContext because inside the template the binding
        // context is the list item, not the page's view model.
        tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding
        {
            Source = root,
            Path = "BindingContext.PushReportDetailCommand"
        });
        // Binding to "." passes the whole tapped item as the command parameter.
        tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        tapGesture.NumberOfTapsRequired = 1;
        stackHeader.GestureRecognizers.Add(tapGesture);
        CustomLabel lblFromDate = new CustomLabel
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand
        };
        lblFromDate.SetBinding(Label.TextProperty, new Binding
        {
            Path = "StartTime",
            Converter = AppConverters.DateTimeConverter
        });
        lblFromDate.TextColor = AppColors.PrimaryColor;
        lblFromDate.VerticalOptions = LayoutOptions.CenterAndExpand;
        stackHeader.Children.Add(lblFromDate);
        // This mirrors the start label, so the two dates stack in the order they are added.
        CustomLabel lblToDate = new CustomLabel
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand
        };
        lblToDate.SetBinding(Label.TextProperty, new Binding
        {
            Path = "EndTime",
            Converter = AppConverters.DateTimeConverter
        });
        lblToDate.TextColor = AppColors.PrimaryColor;
        lblToDate.VerticalOptions = LayoutOptions.CenterAndExpand;
        stackHeader.Children.Add(lblToDate);
        return stackHeader;
    }
}
