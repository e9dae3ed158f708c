/*
 * Code-behind for the vehicle fee content view. InitializeComponent loads its XAML-defined layout
 * and named elements.
 */
using PelleNix.Core.Styles;
using PelleNix.Localization;
using SylaLor.Entities.TranslateKeys;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

using _View = PelleNix.Core.Widgets;

namespace SylaLor.Core.Features;

public partial class VehicleFeePortrait : ContentView
{
    public VehicleFeePortrait()
    {
        InitializeComponent();
    }
}
