using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace SylaLor.Core.Features;

[XamlFilePath("Features\\KpiDriver\\Views\\PortraitLayouts\\KpiDriverMonth\\KpiDriverMonthRankTab.xaml")]
public partial class KpiDriverMonthRankTab : ContentView
{
}
