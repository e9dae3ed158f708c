using SylaLor.Core.Styles;
using SylaLor.Core.Views.Main.AddNewDevice;

namespace SylaLor.Core.Widgets;

public partial class TitleBarView : ContentView
{

	/// <summary>
	/// Sets no BindingContext, so the nested TitleView inherits the page's.
	/// </summary>
	public TitleBarView()
	{
		InitializeComponent();
	}
}
