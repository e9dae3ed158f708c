/*
 * Builds a small view that shows a bound title above a large, bold temperature whose text and
 * colour come from the bound item.
 */
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features;

public partial class TemperatureChartReportPage : ViewBase<TemperatureChartViewModel>
{
    /// <summary>
    /// Each call returns a new layout with no data yet; its BindingContext must supply Title,
    /// Temperature and Color.
    /// </summary>
    private static object CreateTemperatureItem()
    {
        var titleLabel = new CustomLabel
        {
            Style = PelleNix.Core.Styles.Styles.BoldText
        };
        titleLabel.SetBinding(Label.TextProperty, "Title");

        var temperatureLabel = new CustomLabel
        {
            FontSize = 38.0,
            Style = PelleNix.Core.Styles.Styles.BoldText
        };
        // The format shows up to five decimals and drops trailing zeros, so 20 shows as "20 °C"
        // and 3.1415926 as "3.14159 °C".
        temperatureLabel.SetBinding(Label.TextProperty, new Binding("Temperature", stringFormat: "{0:0.#####} °C"));
        temperatureLabel.SetBinding(Label.TextColorProperty, "Color");

        return new StackLayout
        {
            Margin = new Thickness(0, 0, 0, 5),
            Spacing = PelleNix.Core.Styles.Dimens.NoSpacing,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            Children =
            {
                titleLabel,
                temperatureLabel
            }
        };
    }
}
