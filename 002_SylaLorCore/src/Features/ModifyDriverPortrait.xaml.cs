/*
 * Code-behind for a XAML content view; construction only loads its markup.
 */
using SylaLor.Core.Styles;

namespace SylaLor.Core.Features;

public partial class ModifyDriverPortrait : ContentView
{
	public ModifyDriverPortrait()
	{
		// Builds the child elements declared in the paired XAML file.
		InitializeComponent();
	}
}
