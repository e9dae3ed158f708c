/*
 * Code-behind for a MAUI content view whose XAML is compiled at build time.
 */
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Layouts;

namespace SylaLor.Core.Features;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PaperModifyPortrait : ContentView
{
    public PaperModifyPortrait()
    {
        // Builds the children declared in XAML; without this call the view shows nothing.
        InitializeComponent();
    }
}
