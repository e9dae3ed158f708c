/*
 * Content view whose only behavior is loading its XAML-declared layout in the constructor.
 */
using PelleNix.Localization;

namespace SylaLor.Core.Features;

public partial class VehicleHideAddPortrait : ContentView
{
    public VehicleHideAddPortrait()
    {
        // Named XAML elements stay null until this call builds them.
        InitializeComponent();
    }
}
