/*
 * Code-behind for a XAML content view whose constructor only loads its markup.
 */
using PelleNix.Core.MarkupExtensions;
using PelleNix.Localization;
using SylaLor.Entities.TranslateKeys;

namespace SylaLor.Core.Features;

public partial class KpiDriverMonthPortrait : ContentView
{
	public KpiDriverMonthPortrait()
	{
		// Builds the view from its XAML; named elements are unset before this call.
		InitializeComponent();
	}
}
