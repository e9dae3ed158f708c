using Syncfusion.Maui.Charts;

namespace SylaLor.Core.Features;

/// <summary>
/// The named parts InitializeComponent builds.
/// </summary>
public partial class KpiDriverMonthPointMeTab
{
    private KpiDriverMonthPointMeTab root;
    private SfCartesianChart sfChart;
}
