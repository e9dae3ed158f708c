/*
 * Code-behind for a XAML content view whose constructor only loads its markup.
 */
using PelleNix.Core.Styles;
using Syncfusion.Maui.DataSource;

namespace SylaLor.Core.Features;

public partial class ByPaperTypeListView : ContentView
{
	public ByPaperTypeListView()
	{
		// Builds the controls declared in the matching XAML file.
		InitializeComponent();
	}
}
