/*
 * Code-behind for a XAML-defined content view; construction only loads its markup.
 */
using PelleNix.Core.Styles;
using PelleNix.Localization;
using SylaLor.Entities.TranslateKeys;

namespace SylaLor.Core.Features;

public partial class StopParkingDetailPortrait : ContentView
{
    public StopParkingDetailPortrait()
    {
        // Builds the elements declared in the paired XAML; without this call the view stays empty.
        InitializeComponent();
    }
}
