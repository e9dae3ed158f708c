/*
 * Code-behind for a .NET MAUI content view whose layout is declared in XAML.
 */
using Syncfusion.Maui.ListView;

namespace SylaLor.Core.Features;
public partial class ContractPortrait : ContentView
{
	public ContractPortrait()
	{
		// Creates the XAML-declared controls; named elements stay unassigned until this runs.
		InitializeComponent();
	}
}
