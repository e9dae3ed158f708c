/*
 * A reusable content view whose layout comes entirely from its paired XAML.
 */
using PelleNix.Core.MarkupExtensions;
using PelleNix.Core.Styles;
using Microsoft.Maui.Controls;
using PelleNix.Core.Fonts;
using PelleNix.Core;

namespace SylaLor.Core.Features;

public partial class VehicleStopServiceTemplate : ContentView
{
    public VehicleStopServiceTemplate()
	{
		// Loads the XAML-declared children; without this call the view stays empty.
		InitializeComponent();
	}
}
