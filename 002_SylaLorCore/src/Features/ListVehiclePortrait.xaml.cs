/*
 * Code-behind for a XAML content view; this part only loads the markup-defined layout and adds no
 * behaviour.
 */
using PelleNix.Core.Widgets;
using CommunityToolkit.Mvvm.Messaging;
using Syncfusion.Maui.ListView;
using SylaLor.Core.Constants;
using Syncfusion.Maui.DataSource;
using SylaLor.Core.Styles;

namespace SylaLor.Core.Features;

public partial class ListVehiclePortrait : ContentView
{
    public ListVehiclePortrait()
    {
        // Builds the controls declared in the paired XAML; named elements stay unset until this
        // call runs.
        InitializeComponent();
    }
}
