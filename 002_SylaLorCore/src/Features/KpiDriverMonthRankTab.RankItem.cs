/*
 * Builds the view for one row of a driver ranking list. The row is a five-column grid: four labels
 * bind to the row item's STT, DriverName, AverageScore and AverageRank, and the last column holds
 * a search icon. Bindings without a source resolve against the row's own BindingContext. Bindings
 * with source root read the BindingContext of root instead, which supplies the column span, the
 * month flag and the detail command.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace SylaLor.Core.Features;

public partial class KpiDriverMonthRankTab : ContentView
{
    /// <summary>
    /// Returns a new grid on each call, so every row gets its own labels and gesture recognizer.
    /// </summary>
    private Grid CreateRankItemView()
    {
        // The star weights add up to 1.0, so the columns take 10%, 30%, 20%, 20% and 20% of the
        // row width.
        var grid = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(new GridLength(0.1, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.3, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.2, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.2, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(0.2, GridUnitType.Star))),
            ColumnSpacing = Dimens.NoSpacing
        };

        var orderLabel = new CustomLabel
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            HorizontalTextAlignment = TextAlignment.Center,
            TextColor = AppColors.PrimaryColor,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        Grid.SetColumn(orderLabel, 0);
        orderLabel.SetBinding(Label.TextProperty, "STT");
        grid.Children.Add(orderLabel);

        var driverNameLabel = new CustomLabel
        {
            HorizontalOptions = LayoutOptions.StartAndExpand,
            HorizontalTextAlignment = TextAlignment.Start,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        Grid.SetColumn(driverNameLabel, 1);
        driverNameLabel.SetBinding(Label.TextProperty, "DriverName");
        grid.Children.Add(driverNameLabel);

        var averageScoreLabel = new CustomLabel
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        Grid.SetColumn(averageScoreLabel, 2);
        averageScoreLabel.SetBinding(Label.TextProperty, "AverageScore");
        grid.Children.Add(averageScoreLabel);

        var averageRankLabel = new CustomLabel
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            HorizontalTextAlignment = TextAlignment.Center,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        Grid.SetColumn(averageRankLabel, 3);
        // The rank label's span follows root's BindingContext.ColumnSpan. A span of 2 stretches it
        // over column 4 as well, where the action layout sits.
        averageRankLabel.SetBinding(Grid.ColumnSpanProperty, new Binding("BindingContext.ColumnSpan", source: root));
        averageRankLabel.SetBinding(Label.TextProperty, "AverageRank");
        grid.Children.Add(averageRankLabel);

        var actionLayout = new StackLayout
        {
            Spacing = Dimens.NoSpacing
        };
        Grid.SetColumn(actionLayout, 4);
        // The inverter converter shows the action column only while root's IsShowMonth is false.
        actionLayout.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("BindingContext.IsShowMonth", converter: AppConverters.InverterBooleanConverter, source: root));

        var viewIcon = new ImageIcon
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        viewIcon.SetValue(ImageIcon.IconColorProperty, AppColors.TextPrimaryColor);
        // Per-row visibility comes from the item's IsVisibleViewButton. The icon shows only when
        // this is true and the action column is also visible.
        viewIcon.SetBinding(VisualElement.IsVisibleProperty, "IsVisibleViewButton");
        viewIcon.SetValue(ImageIcon.SourceProperty, "ic_search");

        var tapGesture = new TapGestureRecognizer
        {
            NumberOfTapsRequired = 1
        };
        tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.PushDetailRankCommand", source: root));
        // The "." path passes the row item itself to PushDetailRankCommand, so the command knows
        // which row was tapped.
        tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
        viewIcon.GestureRecognizers.Add(tapGesture);

        actionLayout.Children.Add(viewIcon);
        grid.Children.Add(actionLayout);

        return grid;
    }
}
