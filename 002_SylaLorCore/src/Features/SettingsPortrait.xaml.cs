/*
 * A settings view whose constructor builds its layout from the paired XAML, and which can also
 * create a list item template that pairs a text label with a switch.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features;

public partial class SettingsPortrait : ContentView
{
    public SettingsPortrait()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The template expects each item's binding context to provide Display as the label text and
    /// Value as a boolean for the switch state.
    /// </summary>
    private static DataTemplate CreateSwitchItemTemplate()
    {
        // MAUI calls this factory once for each item it renders, so every item gets its own grid,
        // label and switch.
        return new DataTemplate(() =>
        {
            // The Star column gives the label all leftover width, while the Auto column fits the
            // switch, keeping it on the right edge.
            var grid = new Grid
            {
                ColumnDefinitions = new ColumnDefinitionCollection(
                    new ColumnDefinition(GridLength.Star),
                    new ColumnDefinition(GridLength.Auto)),
                ColumnSpacing = Dimens.SpacingSm
            };

            var label = new CustomLabel
            {
                Padding = new Thickness(0, Dimens.PaddingSm),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            };
            label.SetBinding(Label.TextProperty, "Display");
            Grid.SetColumn(label, 0);
            grid.Children.Add(label);

            var toggle = new Switch
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                OnColor = AppColors.PrimaryColor,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            toggle.SetBinding(Switch.IsToggledProperty, "Value");
            Grid.SetColumn(toggle, 1);
            grid.Children.Add(toggle);

            return grid;
        });
    }
}
