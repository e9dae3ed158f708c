/*
 * Code-behind for a content view laid out in XAML; it adds no logic of its own, and its
 * constructor only builds the layout from the markup.
 */
using System.Runtime.CompilerServices;
using PelleNix.Core.Fonts;
using PelleNix.Core.MarkupExtensions;
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using SylaLor.Core.Constants;
using SylaLor.Core.Widgets;
using SylaLor.Entities.TranslateKeys;
using CustomLabel = PelleNix.Core.Widgets.CustomLabel;

namespace SylaLor.Core.Features;

public partial class VehicleHideFilterPortrait : ContentView
{
    public VehicleHideFilterPortrait()
    {
        // Builds the controls declared in the paired XAML file; without this call the view would
        // render empty.
        InitializeComponent();
    }
}
