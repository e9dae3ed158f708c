/*
 * Code-behind for a reusable content view whose visual tree is defined in its paired XAML markup.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using SylaLor.Core.Constants;
using SylaLor.Core.Styles;
using SylaLor.Core.Widgets;
using SylaLor.Entities.TranslateKeys;
using Syncfusion.Maui.ListView;

namespace SylaLor.Core.Features;

public partial class ListImageVehiclePortrait : ContentView
{
    public ListImageVehiclePortrait()
    {
        // Loads that markup; named child elements stay null until this call returns.
        InitializeComponent();
    }
}
