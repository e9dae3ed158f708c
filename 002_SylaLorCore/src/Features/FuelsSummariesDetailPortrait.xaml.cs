/*
 * MAUI content view whose layout is defined in XAML that is compiled at build time.
 */
using Microsoft.Maui.Controls.Xaml;
using Syncfusion.Maui.ListView;

namespace SylaLor.Core.Features;


[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class FuelsSummariesDetailPortrait : ContentView
{
    public FuelsSummariesDetailPortrait()
    {
        // Builds the controls declared in XAML; without this call the view stays empty.
        InitializeComponent();
    }
}
