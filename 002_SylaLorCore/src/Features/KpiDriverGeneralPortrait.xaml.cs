/*
 * A MAUI content view whose layout comes entirely from its compiled XAML, with no logic of its own
 * in code.
 */
using SylaLor.Entities.TranslateKeys;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using PelleNix.Localization;

namespace SylaLor.Core.Features;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class KpiDriverGeneralPortrait : ContentView
{
    public KpiDriverGeneralPortrait()
    {
        // Builds the elements declared in the XAML; named elements stay null until this call runs.
        InitializeComponent();
    }
}
