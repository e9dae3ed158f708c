/*
 * Builds a tappable cell view in code: two stacked time labels that, on a single tap, run the page
 * binding context's report-detail command with the row's item as the parameter.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using SylaLor.Entities.TranslateKeys;

using Syncfusion.Maui.DataGrid;
using Syncfusion.Maui.DataGrid.DataPager;

namespace SylaLor.Core.Features;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class FuelsSummariesPortrait : ContentView
{
    /// <summary>
    /// Creates fresh controls on every call, so each row gets its own recognizer and labels; the
    /// object return type matches the Func&lt;object&gt; a DataTemplate accepts.
    /// </summary>
    private object LoadDataTemplate()
    {
        var tapGestureRecognizer = new TapGestureRecognizer
        {
            NumberOfTapsRequired = 1,
        };
        // Sourcing from root reaches the page-level BindingContext, because inside a row the
        // binding context is the data item.
        tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.PushReportDetailCommand", source: root));
        // Path "." hands the whole row item to the command.
        tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

        var startTimeLabel = new CustomLabel
        {
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            TextColor = AppColors.PrimaryColor,
        };
        // StartTime and EndTime both pass through TimeConverter before display.
        startTimeLabel.SetBinding(Label.TextProperty, new Binding("StartTime", converter: AppConverters.TimeConverter));

        var endTimeLabel = new CustomLabel
        {
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            TextColor = AppColors.PrimaryColor,
        };
        endTimeLabel.SetBinding(Label.TextProperty, new Binding("EndTime", converter: AppConverters.TimeConverter));

        // The recognizer sits on the stack, so taps on either label trigger it.
        return new StackLayout
        {
            VerticalOptions = LayoutOptions.CenterAndExpand,

            HorizontalOptions = LayoutOptions.CenterAndExpand,

            Spacing = Dimens.NoSpacing,

            GestureRecognizers = {
                tapGestureRecognizer
            },

            Children = {
                startTimeLabel,
                endTimeLabel
            }
        };
    }
}
