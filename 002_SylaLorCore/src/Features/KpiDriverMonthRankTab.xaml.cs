using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace SylaLor.Core.Features;

[XamlFilePath("Features\\KpiDriver\\Views\\PortraitLayouts\\KpiDriverMonth\\KpiDriverMonthRankTab.xaml")]
public partial class KpiDriverMonthRankTab : ContentView
{
    /// <summary>
    /// Portrait tab listing monthly driver KPI rankings; the layout is defined in markup.
    /// </summary>
    public KpiDriverMonthRankTab()
    {
        // Builds the markup-defined layout, which must exist before any named element is used.
        InitializeComponent();
    }
}
