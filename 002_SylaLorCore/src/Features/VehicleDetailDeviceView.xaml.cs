/*
 * Code-behind for a XAML content view, which loads its markup when constructed.
 */
namespace SylaLor.Core.Features;
public partial class VehicleDetailDeviceView : ContentView
{
    public VehicleDetailDeviceView()
    {
        // Named elements from the markup are only usable after this runs.
        InitializeComponent();
    }
}
