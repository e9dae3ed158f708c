/*
 * Supplies the violations grid's columns as numbered template factories: header N and cell N make
 * up the Nth column, running from plate through driver, behaviour, date and count to a view icon.
 * All cells share one centered, wrapping label, and all headers one bold label built from a
 * resource key. Only the last cell template is an instance method, because it must bind to this
 * view's binding context to reach the page view model's command.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using SylaLor.Core.Styles;
using Syncfusion.Maui.DataGrid;

namespace SylaLor.Core.Features;

/// <summary>
/// The violations table's columns: vehicle, driver, behaviour, day, count, and a link to the
/// vehicle's images of that day.
/// </summary>
public partial class DriverBehaviorSummaryReportPortrait
{
    private DriverBehaviorSummaryReportPortrait @this;
    private SfDataGrid dataGrid;

    public DriverBehaviorSummaryReportPortrait()
    {
        InitializeComponent();
    }

    private static object LoadHeaderTemplate1() => CreateHeader("COMMON_LABEL_VEHICLEPLATE");

    private static object LoadHeaderTemplate2() => CreateHeader("DETAILVEHICLE_LABEL_DRIVERNAME");

    private static object LoadHeaderTemplate3() => CreateHeader("DRIVER_BEHAVIOR_TYPE_BEHAVIOR");

    private static object LoadHeaderTemplate4() => CreateHeader("COMMON_LABEL_DATE");

    private static object LoadHeaderTemplate5() => CreateHeader("DRIVER_BEHAVIOR_VIOLATE");

    private static object LoadHeaderTemplate6() => LoadViewButtonLabel();

    private static object LoadCellTemplate1() => CreateCell(new Binding("VehicleName"));

    private static object LoadCellTemplate2() => CreateCell(new Binding("DriverName"));

    /// <summary>
    /// The raw behaviour value is turned into display text by the shared converter.
    /// </summary>
    private static object LoadCellTemplate3() => CreateCell(new Binding("BehaviorType", converter: GpsConverters.AICamBehaviorConverter));

    private static object LoadCellTemplate4() => CreateCell(new Binding("Date", converter: AppConverters.DateConverter));

    private static object LoadCellTemplate5() => CreateCell(new Binding("CountViolation"));

    private object LoadCellTemplate6()
    {
        var icon = new ImageIcon { HorizontalOptions = LayoutOptions.Center, IconColor = AppColors.PrimaryColor, Source = "ic_search", VerticalOptions = LayoutOptions.Center };
        var tap = new TapGestureRecognizer();
        // The cell's own context is the row, so the command is found through this view's
        // BindingContext, and "." sends that row to PushDetail.
        tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.PushDetailCommand", source: this));
        tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
        icon.GestureRecognizers.Add(tap);
        return icon;
    }

    private static CustomLabel CreateHeader(string contentKey) => new()
    {
        ContentKey = contentKey,
        HorizontalTextAlignment = TextAlignment.Center,
        Style = PelleNix.Core.Styles.Styles.BoldText,
        VerticalTextAlignment = TextAlignment.Center
    };

    private static CustomLabel CreateCell(BindingBase text)
    {
        // WordWrap lets long plates and names wrap onto more lines instead of being cut.
        var label = new CustomLabel { HorizontalTextAlignment = TextAlignment.Center, LineBreakMode = LineBreakMode.WordWrap, VerticalTextAlignment = TextAlignment.Center };
        label.SetBinding(Label.TextProperty, text);
        return label;
    }
}
