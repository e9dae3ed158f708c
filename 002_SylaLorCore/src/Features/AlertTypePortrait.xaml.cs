/*
 * Code-behind for a XAML content view whose constructor only loads the markup layout.
 */
using PelleNix.Core.Styles;
using SylaLor.Core.Styles;

namespace SylaLor.Core.Features;

public partial class AlertTypePortrait : ContentView
{
    public AlertTypePortrait()
    {
        InitializeComponent();
    }
}
