/*
 * Code-behind for the vehicle type portrait view, loading its XAML-defined content.
 */
using SylaLor.Core.Widgets;

namespace SylaLor.Core.Features;

public partial class SelectVehicleTypePortrait : ContentView
{
    public SelectVehicleTypePortrait()
    {
        InitializeComponent();
    }
}
