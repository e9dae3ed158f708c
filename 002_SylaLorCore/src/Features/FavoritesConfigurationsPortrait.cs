/*
 * Portrait content view whose constructor only calls InitializeComponent, which builds the view's
 * declared layout before use.
 */
using PelleNix.Core.Fonts;
using PelleNix.Core.MarkupExtensions;
using SylaLor.Core.Styles;
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using SylaLor.Core.Widgets;

namespace SylaLor.Core.Features;

public partial class FavoritesConfigurationsPortrait : ContentView
{
    public FavoritesConfigurationsPortrait()
    {
        InitializeComponent();
    }
}
