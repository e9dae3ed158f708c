/*
 * Code-behind for a MAUI content view whose layout is declared in the matching XAML file.
 */
using PelleNix.Core.Fonts;
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using SylaLor.Entities.TranslateKeys;
using Microsoft.Maui.Controls.Shapes;
using Color = Microsoft.Maui.Graphics.Color;
using Rectangle = Microsoft.Maui.Graphics.Rect;
namespace SylaLor.Core.Features;

public partial class LanguagePortrait : ContentView
{
public LanguagePortrait()
{
// Loads the XAML layout, so the view's named elements are unset until this call returns.
InitializeComponent();
}
}
