/*
 * Code-behind for a content view whose layout is declared entirely in its XAML.
 */
using SylaLor.Core.Converters;

namespace SylaLor.Core.Widgets;

public partial class SummaryLabelView : ContentView
{
	public SummaryLabelView()
	{
		InitializeComponent();
	}
}
