/*
 * Code-behind for a XAML content view, built from its markup when constructed.
 */
using PelleNix.Core.MarkupExtensions;
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using SylaLor.Core.Constants;

namespace SylaLor.Core.Features;

public partial class VehicleExpiredTemplate : ContentView
{
	public VehicleExpiredTemplate()
	{
		// Loads the XAML so its declared elements exist before anything uses them.
		InitializeComponent();
	}
}
