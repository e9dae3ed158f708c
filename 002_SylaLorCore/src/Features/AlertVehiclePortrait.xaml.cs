/*
 * A MAUI content view whose layout comes from its XAML.
 */
namespace SylaLor.Core.Features;

public partial class AlertVehiclePortrait : global::Microsoft.Maui.Controls.ContentView
{
    public AlertVehiclePortrait()
    {
        // Builds the markup-declared controls; they're unavailable before this call.
        InitializeComponent();
    }
}
