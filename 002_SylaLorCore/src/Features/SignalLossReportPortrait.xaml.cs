/*
 * Code-behind for a XAML-defined content view, whose only logic is a constructor that builds the
 * view from its markup.
 */
using PelleNix.Core;
using PelleNix.Core.MarkupExtensions;
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using SylaLor.Core.Converters;
using SylaLor.Core.Styles;
using SylaLor.Entities.TranslateKeys;
using Syncfusion.Maui.DataGrid;
using Syncfusion.Maui.DataGrid.DataPager;

namespace SylaLor.Core.Features;

public partial class SignalLossReportPortrait : ContentView
{
	public SignalLossReportPortrait()
	{
        // Must run first, since named elements from the XAML stay null until this call creates
        // them.
        InitializeComponent();
    }
}
