/*
 * Builds the activity details grid cells, one view per row, bound against the row item. The date,
 * working-time and address cells are plain labels. The time-range cell stacks the start time over
 * the end time and sends a tap to the page's view model with the row as the parameter. The shared
 * helpers centre their labels, and address labels wrap by word so long addresses fill the cell.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;

namespace SylaLor.Core.Features;

public partial class ActivityDetailsPortrait
{
    /// <summary>
    /// The day of the row.
    /// </summary>
    private sealed class DateTimeCellTemplate
    {
        public ActivityDetailsPortrait root;

        /// <summary>
        /// Formats Date through the shared date converter, not a format string.
        /// </summary>
        public object LoadDataTemplate() => CreateLabel(new Binding("Date", converter: AppConverters.DateConverter));
    }

    /// <summary>
    /// Start over end time; a tap opens the row's detail.
    /// </summary>
    private sealed class TimeRangeCellTemplate
    {
        /// <summary>
        /// Read by LoadDataTemplate for the tap binding, so it must be set before the template is
        /// loaded.
        /// </summary>
        public ActivityDetailsPortrait root;

        public object LoadDataTemplate()
        {
            var layout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Spacing = Dimens.NoSpacing,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            var tap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            // Using root as the source makes the path reach the page's view model; resolved
            // against the row item, the command would not be found.
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.PushReportDetailCommand", source: root));
            // The "." path hands the whole row item to PushReportDetailCommand.
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            layout.GestureRecognizers.Add(tap);
            // Shows hours and minutes only; the colon is escaped so the format treats it as
            // literal text.
            layout.Children.Add(CreateLabel(new Binding("StartTimes", stringFormat: "{0:hh\\:mm}"), AppColors.PrimaryColor));
            layout.Children.Add(CreateLabel(new Binding("EndTimes", stringFormat: "{0:hh\\:mm}"), AppColors.PrimaryColor));
            return layout;
        }
    }

    private sealed class WorkingTimeCellTemplate
    {
        public ActivityDetailsPortrait root;

        public object LoadDataTemplate() => CreateLabel(new Binding("TotalTimes", stringFormat: "{0:hh\\:mm}"));
    }

    private sealed class StartAddressCellTemplate
    {
        public ActivityDetailsPortrait root;

        public object LoadDataTemplate() => CreateAddressLabel("StartAddress");
    }

    private sealed class EndAddressCellTemplate
    {
        public ActivityDetailsPortrait root;

        public object LoadDataTemplate() => CreateAddressLabel("EndAddress");
    }

    private static CustomLabel CreateLabel(BindingBase text, Color textColor = null)
    {
        var label = new CustomLabel
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        // Leaves the label's default colour when none is passed; only the time-range cell passes
        // one.
        if (textColor is not null) label.TextColor = textColor;
        label.SetBinding(Label.TextProperty, text);
        return label;
    }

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
        // Binds the given path on the row item, either StartAddress or EndAddress.
        label.SetBinding(Label.TextProperty, path);
        return label;
    }
}
