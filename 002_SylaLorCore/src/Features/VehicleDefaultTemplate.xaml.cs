/*
 * Code-behind for a XAML content view whose constructor only builds the controls declared in its
 * markup.
 */
namespace SylaLor.Core.Features;

public partial class VehicleDefaultTemplate : ContentView
{
    public VehicleDefaultTemplate()
    {
        InitializeComponent();
    }
}
