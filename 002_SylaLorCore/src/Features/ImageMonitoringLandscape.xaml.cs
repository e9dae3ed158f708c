using SylaLor.Core.Widgets;

namespace SylaLor.Core.Features;

public partial class ImageMonitoringLandscape : ContentView
{
    public ImageMonitoringLandscape()
    {
        // Loads the paired XAML; run it before touching any XAML-defined element.
        InitializeComponent();
    }
}
