/*
 * Backs a MAUI ContentView whose constructor only builds its XAML-declared layout.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using SylaLor.Core.Widgets;
using Microsoft.Maui.Controls;
using Syncfusion.Maui.ListView;

namespace SylaLor.Core.Features;

public partial class LookupFeeTab : ContentView
{
    public LookupFeeTab()
    {
        // Named XAML elements stay null until this call completes.
        InitializeComponent();
    }
}
