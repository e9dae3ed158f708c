using Syncfusion.Maui.ListView;
using Syncfusion.Maui.ListView.ScrollAxis;

namespace SylaLor.Core.Features;
public partial class ContractPortrait : ContentView
{
	public ContractPortrait()
	{
		// Sets no BindingContext, so XAML bindings use the one inherited from the parent.
		InitializeComponent();
	}
}
