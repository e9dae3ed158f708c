/*
 * A MAUI content view whose layout is defined in its paired XAML markup.
 */
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features;

public partial class SupportSelectDriverPortrait : ContentView
{
    public SupportSelectDriverPortrait()
    {
        // Builds the XAML-defined elements; they are unset until this runs.
        InitializeComponent();
    }
}
