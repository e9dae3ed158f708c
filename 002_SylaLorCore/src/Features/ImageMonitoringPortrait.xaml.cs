/*
 * A view whose layout comes from its XAML, loaded in the constructor.
 */
namespace SylaLor.Core.Features;

public partial class ImageMonitoringPortrait : ContentView
{
    public ImageMonitoringPortrait()
    {
        InitializeComponent();
    }
}
