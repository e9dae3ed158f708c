/*
 * Content view whose layout comes from its XAML, loaded on construction.
 */
using Microsoft.Maui.Controls.Xaml;

namespace SylaLor.Core.Features;

public partial class VehicleMultiSelectLookupPortrait : ContentView
{
	public VehicleMultiSelectLookupPortrait()
	{
		InitializeComponent();
	}
}
