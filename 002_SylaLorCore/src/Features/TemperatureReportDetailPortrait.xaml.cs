/*
 * Code-behind for a content view whose layout comes from XAML.
 */
namespace SylaLor.Core.Features;

public partial class TemperatureReportDetailPortrait : ContentView
{
    public TemperatureReportDetailPortrait()
    {
        // Builds the controls declared in the paired XAML markup.
        this.InitializeComponent();
    }
}
