/*
 * Content view whose constructor only builds the controls declared in its XAML markup.
 */
using SylaLor.Core.Styles;

namespace SylaLor.Core.Widgets;

public partial class TitleBarView : ContentView
{

	public TitleBarView()
	{
		InitializeComponent();
	}
}
