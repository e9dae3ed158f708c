/*
 * Code-behind for a XAML content view that only loads its markup.
 */
namespace SylaLor.Core.Features;

public partial class AlertHandlingPortrait : ContentView
{
	public AlertHandlingPortrait()
	{
		// Without this call, the XAML-declared elements are never created.
		InitializeComponent();
	}
}
