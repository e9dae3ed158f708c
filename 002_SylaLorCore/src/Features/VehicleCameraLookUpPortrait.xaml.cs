/*
 * A MAUI content view whose constructor only builds its XAML-declared layout.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features;

public partial class VehicleCameraLookUpPortrait : ContentView
{
    public VehicleCameraLookUpPortrait()
    {
        InitializeComponent();
    }
}
