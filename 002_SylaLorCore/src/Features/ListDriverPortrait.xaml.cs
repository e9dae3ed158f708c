/*
 * Code-behind for a ContentView whose layout comes from its paired XAML markup.
 */
using PelleNix.Core.Fonts;
using PelleNix.Core.MarkupExtensions;
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using SylaLor.Core.Constants;
using SylaLor.Core.Styles;
using SylaLor.Core.Widgets;
using SylaLor.Entities.TranslateKeys;

using Syncfusion.Maui.Core;
using Syncfusion.Maui.ListView;




namespace SylaLor.Core.Features;

public partial class ListDriverPortrait : ContentView
{
    public ListDriverPortrait()
    {
        // Builds the XAML-declared visual tree; elements named in the markup stay unset until this
        // returns.
        InitializeComponent();
    }
}
