/*
 * A MAUI content view that builds its components when constructed.
 */
namespace SylaLor.Core.Features;

using Microsoft.Maui.Controls;

public partial class SwipeCardPortrait : ContentView
{
    public SwipeCardPortrait()
    {
        InitializeComponent();
    }
}
