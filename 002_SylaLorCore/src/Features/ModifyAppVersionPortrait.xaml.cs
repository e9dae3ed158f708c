/*
 * Code-behind for a MAUI ContentView whose layout is declared in its paired XAML.
 */
namespace SylaLor.Core.Features;

using Microsoft.Maui.Controls;

public partial class ModifyAppVersionPortrait : ContentView {
	public ModifyAppVersionPortrait() {
		// Builds the XAML-declared elements, so named children exist only after this call.
		InitializeComponent();
	}
}
