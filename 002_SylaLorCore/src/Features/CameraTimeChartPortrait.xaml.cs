/*
 * Loads the chart view's layout, which is defined in XAML.
 */
namespace SylaLor.Core.Features;

public partial class CameraTimeChartPortrait : ContentView
{
    public CameraTimeChartPortrait()
    {
        InitializeComponent();
    }
}
