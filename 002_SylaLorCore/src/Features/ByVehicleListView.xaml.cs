/*
 * Code-behind for a compiled XAML view; it adds no logic of its own.
 */
using Microsoft.Maui.Controls.Xaml;

namespace SylaLor.Core.Features;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ByVehicleListView
{
    public ByVehicleListView()
    {
        // Builds the XAML-declared content; without this call the view stays empty.
        InitializeComponent();
    }
}
