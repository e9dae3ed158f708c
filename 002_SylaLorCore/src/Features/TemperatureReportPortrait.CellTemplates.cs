/*
 * Builds the cells of the temperature report grid in code. Each nested class has a
 * LoadDataTemplate that a DataTemplate calls to make one cell, and the two static helpers give
 * every label the same centered or wrapping layout. Cell values bind to the row, while the tap
 * commands reach the page's view model through root.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;

namespace SylaLor.Core.Features;

public partial class TemperatureReportPortrait
{
    /// <summary>
    /// When the reading starts; a tap opens the row's detail.
    /// </summary>
    private sealed class StartDateCellTemplate
    {
        /// <summary>
        /// Must be set to the page before LoadDataTemplate runs, because the tap binding reads the
        /// command from it.
        /// </summary>
        public TemperatureReportPortrait root;

        public object LoadDataTemplate()
        {
            // StartTime is shown through DateTimeConverter and in the primary color, unlike the
            // plain end-time cell.
            var label = CreateLabel(new Binding("StartTime", converter: AppConverters.DateTimeConverter));
            label.TextColor = AppColors.PrimaryColor;
            var tap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            // The cell's own BindingContext is the row, so the path starts at root and goes
            // through its BindingContext to reach PushReportDetailCommand.
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.PushReportDetailCommand", source: root));
            // "." passes the whole row to the command, while the chart cell passes only
            // OrderNumber.
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            label.GestureRecognizers.Add(tap);
            return label;
        }
    }

    private sealed class EndDateCellTemplate
    {
        public TemperatureReportPortrait root;

        public object LoadDataTemplate() => CreateLabel(new Binding("EndTime", converter: AppConverters.DateTimeConverter));
    }

    private sealed class DistanceCellTemplate
    {
        public TemperatureReportPortrait root;

        /// <summary>
        /// Up to two decimals, with trailing zeros dropped: 12.3456 shows as "12.35", 12.5 as
        /// "12.5" and 12 as "12".
        /// </summary>
        public object LoadDataTemplate() => CreateLabel(new Binding("Kilometer", stringFormat: "{0:0.##}"));
    }

    private sealed class StartAddressCellTemplate
    {
        public TemperatureReportPortrait root;

        public object LoadDataTemplate() => CreateAddressLabel("StartAddress");
    }

    private sealed class EndAddressCellTemplate
    {
        public TemperatureReportPortrait root;

        public object LoadDataTemplate() => CreateAddressLabel("EndAddress");
    }

    /// <summary>
    /// The chart icon; a tap opens the chart for the row's order number.
    /// </summary>
    private sealed class ChartCellTemplate
    {
        public TemperatureReportPortrait root;

        public object LoadDataTemplate()
        {
            var icon = new ImageIcon
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            icon.SetValue(ImageIcon.IconColorProperty, AppColors.PrimaryColor);
            icon.SetValue(ImageIcon.IconSizeProperty, Dimens.ImageIconMd);
            icon.SetValue(ImageIcon.SourceProperty, "ic_camera_chart");
            var tap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.PushToChartCommand", source: root));
            // PushToChartCommand receives the row's OrderNumber, not the row itself.
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("OrderNumber"));
            icon.GestureRecognizers.Add(tap);
            return icon;
        }
    }

    /// <summary>
    /// Centers the label and binds Text to the given binding, keeping that binding's converter or
    /// format.
    /// </summary>
    private static CustomLabel CreateLabel(BindingBase text)
    {
        var label = new CustomLabel
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        label.SetBinding(Label.TextProperty, text);
        return label;
    }

    /// <summary>
    /// Fills the cell, centers the text both ways and wraps by words, so long addresses break over
    /// several lines.
    /// </summary>
    private static CustomLabel CreateAddressLabel(string path)
    {
        var label = new CustomLabel
        {
            HorizontalOptions = LayoutOptions.FillAndExpand,
            HorizontalTextAlignment = TextAlignment.Center,
            LineBreakMode = LineBreakMode.WordWrap,
            VerticalOptions = LayoutOptions.FillAndExpand,
            VerticalTextAlignment = TextAlignment.Center
        };
        label.SetBinding(Label.TextProperty, path);
        return label;
    }
}
