/*
 * Code-behind for a content view whose constructor only builds its XAML-declared layout.
 */
using PelleNix.Core;
using PelleNix.Core.Models;
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using SylaLor.Core.Styles;
using SylaLor.Core.Widgets;

namespace SylaLor.Core.Features; 

public partial class SwipeCardTab : ContentView
{
    public SwipeCardTab()
    {
        // Without this call the XAML-declared children are never created.
        InitializeComponent();
    }
}
