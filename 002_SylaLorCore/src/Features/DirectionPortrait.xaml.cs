/*
 * Content view whose layout is declared in its paired XAML file.
 */
using SylaLor.Core.Styles;

namespace SylaLor.Core.Features;

public partial class DirectionPortrait : Microsoft.Maui.Controls.ContentView
{
    public DirectionPortrait()
    {
        // Builds the XAML-declared controls; they are unavailable until this runs.
        InitializeComponent();
    }
}
