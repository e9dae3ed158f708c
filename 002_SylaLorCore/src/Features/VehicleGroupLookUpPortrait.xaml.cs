/*
 * Code-behind for a XAML content view with no logic beyond loading its markup.
 */
using PelleNix.Core.MarkupExtensions;
using PelleNix.Core.Styles;
using PelleNix.Localization;
using SylaLor.Core.Constants;
using SylaLor.Core.Styles;
using Microsoft.Maui.Controls;
using Syncfusion.Maui.ListView;

namespace SylaLor.Core.Features;

public partial class VehicleGroupLookUpPortrait : ContentView
{
    public VehicleGroupLookUpPortrait()
    {
        // Builds the visual tree from the paired XAML; named elements stay null until this runs.
        InitializeComponent();
    }
}
