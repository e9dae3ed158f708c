/*
 * Code-behind for a XAML-compiled content view whose constructor only loads its markup.
 */
using Microsoft.Maui.Controls.Xaml;

namespace SylaLor.Core.Features
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SupportIssuePortrait : ContentView
	{
		public SupportIssuePortrait()
		{
			// Builds the child elements declared in the XAML.
			InitializeComponent();
		}
	}
}
