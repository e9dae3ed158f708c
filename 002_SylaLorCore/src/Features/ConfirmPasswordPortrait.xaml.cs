/*
 * A MAUI content view whose layout is declared in its paired XAML.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features;

public partial class ConfirmPasswordPortrait : ContentView
{
    public ConfirmPasswordPortrait()
    {
        // Loads the XAML-declared elements; named children stay null until this runs.
        InitializeComponent();
    }
}
