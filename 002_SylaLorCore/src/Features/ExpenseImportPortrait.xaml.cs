/*
 * Defines a MAUI content view whose visual tree is built entirely by InitializeComponent, with no
 * further logic of its own.
 */
using PelleNix.Core;
using PelleNix.Core.Effects;
using PelleNix.Core.Fonts;
using PelleNix.Core.MarkupExtensions;
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using SylaLor.Core.Constants;
using SylaLor.Core.Styles;
using SylaLor.Core.Widgets;
using SylaLor.Entities.TranslateKeys;
using Syncfusion.Maui.ListView;
using PanCardView;
using static Microsoft.Maui.Controls.Internals.NavigationProxy;
using Setter = Microsoft.Maui.Controls.Setter;
using Microsoft.Maui.Media;
using PelleNix.Entities;

namespace SylaLor.Core.Features;

public partial class ExpenseImportPortrait : ContentView
{
    public ExpenseImportPortrait()
    {
        // InitializeComponent creates the view's markup-defined elements, so any code added later
        // to this constructor must come after it to reach named elements.
        InitializeComponent();
    }
}
