/*
 * Code-behind for a XAML view whose constructor only loads its markup-defined content.
 */
using PelleNix.Core.Widgets;

namespace SylaLor.Core.Features;

public partial class AlertPassengerHandlingPortrait : ContentView
{
    public AlertPassengerHandlingPortrait()
    {
        InitializeComponent();
    }
}
