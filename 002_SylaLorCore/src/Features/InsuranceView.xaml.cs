/*
 * Code-behind for a .NET MAUI content view whose XAML is compiled at build time.
 */
using Microsoft.Maui.Controls.Xaml;

namespace SylaLor.Core.Features;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class InsuranceView : ContentView
{
	public InsuranceView()
	{
		// Loads the XAML-declared content; named elements stay null until this runs.
		InitializeComponent();
	}
}
