/*
 * A ContentView whose constructor loads its XAML-defined layout through InitializeComponent.
 */
using PelleNix.Core.Styles;
using SylaLor.Core.Constants;

namespace SylaLor.Core.Features;

public partial class MenuLookupPortrait : ContentView
{
    public MenuLookupPortrait()
    {
        InitializeComponent();
    }
}
