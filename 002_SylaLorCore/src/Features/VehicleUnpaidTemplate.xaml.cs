/*
 * Code-behind for a XAML content view that only loads its markup.
 */
using SylaLor.Core.Styles;

namespace SylaLor.Core.Features; 

public partial class VehicleUnpaidTemplate : ContentView
{
    public VehicleUnpaidTemplate()
    {
        // Builds the controls declared in the paired XAML file.
        InitializeComponent();
    }
}
