using PelleNix.Localization;
using Syncfusion.Maui.Charts;

namespace SylaLor.Core.Features;

/// <summary>
/// The temperature chart of one vehicle over a range, built by the C# InitializeComponent; the
/// legend items are the readings under the trackball.
/// </summary>
public partial class TemperatureChartReportPage
{
    private Grid filter;
    private StackLayout infoChart;
    private SfCartesianChart chart;

    public TemperatureChartReportPage()
    {
        SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("TEMPERATUREREPORTCHART_TITLE"));
        ContentDisplayMode = ContentDisplayMode.NavigationBar;
        InitializeComponent();
    }

    private object LoadTemperatureItemTemplate() => CreateTemperatureItem();

    private object LoadRotatedTemperatureItemTemplate() => CreateTemperatureItem();
}
