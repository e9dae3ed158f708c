/*
 * Content view whose constructor builds the UI declared in its XAML markup.
 */
namespace SylaLor.Core.Features;

public partial class SelectVehicleLocationPortrait : ContentView
{
    public SelectVehicleLocationPortrait()
    {
        InitializeComponent();
    }
}
