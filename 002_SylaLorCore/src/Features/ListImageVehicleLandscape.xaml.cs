/*
 * Landscape view for the vehicle image list, with its layout defined in XAML.
 */
namespace SylaLor.Core.Features;
using SylaLor.Core.Widgets;

public partial class ListImageVehicleLandscape : ContentView
{
    public ListImageVehicleLandscape()
    {
        InitializeComponent();
    }
}
