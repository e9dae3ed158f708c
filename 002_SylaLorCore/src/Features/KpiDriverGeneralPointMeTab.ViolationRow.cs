/*
 * Builds the visual template for one row: a right-aligned name in the narrower left column, then a
 * rounded bar and a rounded value badge side by side in the wider right column. The name, bar
 * width and badge text are bound to the "Name", "Width" and "ValueDisplay" properties of whatever
 * binding context the returned view receives.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;

namespace SylaLor.Core.Features;

public partial class KpiDriverGeneralPointMeTab : ContentView
{
    /// <summary>
    /// Each call creates a new view tree. No binding context is set here, so the bindings resolve
    /// only once the caller attaches the view to an item.
    /// </summary>
    private Grid LoadDataTemplate()
    {
        // The 0.40/0.60 star split shares the width left after spacing. For example, 300 units
        // gives 120 and 180.
        Grid mainGrid = new Grid()
        {
            ColumnDefinitions =
                new ColumnDefinitionCollection(new ColumnDefinition(new GridLength(0.40, GridUnitType.Star)),
                    new ColumnDefinition(new GridLength(0.60, GridUnitType.Star))),
            ColumnSpacing = Dimens.SpacingSm
        };
        // End alignment pushes the name against the right column, so names of different lengths
        // line up at the bar.
        CustomLabel columOne = new CustomLabel()
        {
            HorizontalOptions = LayoutOptions.EndAndExpand,
            HorizontalTextAlignment = TextAlignment.End,
            TextColor = Color.FromRgba(0,89,89,255),
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        Grid.SetColumn(columOne, 0);
        columOne.SetBinding(CustomLabel.TextProperty, "Name");

        // Both columns are Auto, so the bound bar width directly decides where the badge starts.
        Grid columnTwo = new Grid()
        {
            ColumnDefinitions =
                new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Auto),
                    new ColumnDefinition(GridLength.Auto)),
            ColumnSpacing = Dimens.SpacingXs,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        Grid.SetColumn(columnTwo, 1);
        // A height of 20 with a corner radius of 10 gives fully rounded ends at any bound width.
        var circle = new Border()
        {
            HeightRequest = 20,
            StrokeShape = new RoundRectangle()
            {
                CornerRadius = 10,
            },
            Background = new LinearGradientBrush
            {
                EndPoint = new Point(1, 0),
                GradientStops = new GradientStopCollection
                {
                    new GradientStop { Offset = 1.0f, Color = Color.FromRgba(45, 167, 167,255)},
                    new GradientStop { Offset = 1.0f, Color = Color.FromRgba(102,208,208,255)}
                }
            }
        };
        Grid.SetColumn(circle, 0);
        circle.SetBinding(Border.WidthRequestProperty, "Width");

        // A minimum width of 30 with a radius of 15 keeps the badge at least a circle for short
        // values.
        Border border = new Border
        {
            Padding = new Thickness(1),
            BackgroundColor = Color.FromRgba(0, 171, 225, 255),
            MinimumWidthRequest = 30,
            StrokeShape = new RoundRectangle
            {
                CornerRadius = 15,
            },
            Content = new CustomLabel
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                TextColor = AppColors.WhiteColor,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            }
        };
        Grid.SetColumn(border, 1);

        // The badge label is created inline, so it is reached through Content to attach its
        // binding.
        border.Content.SetBinding(CustomLabel.TextProperty, "ValueDisplay");

        columnTwo.Children.Add(circle);
        columnTwo.Children.Add(border);

        mainGrid.Children.Add(columOne);
        mainGrid.Children.Add(columnTwo);

        return mainGrid;
    }
}
