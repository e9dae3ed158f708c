/*
 * Backs a MAUI ContentView whose constructor only loads its XAML-defined layout.
 */
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features;


public partial class SelectCopyVehicleCameraConfigPortrait : ContentView
{

    public SelectCopyVehicleCameraConfigPortrait()
    {
        InitializeComponent();
    }

}
