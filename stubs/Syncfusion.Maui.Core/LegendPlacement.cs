// Stand-in for Syncfusion.Maui.Core's LegendPlacement (the real library is not available here).
namespace Syncfusion.Maui.Core;

/// <summary>
/// Where a chart draws its legend.
/// </summary>
public enum LegendPlacement
{
    Top,
    Bottom,
}
