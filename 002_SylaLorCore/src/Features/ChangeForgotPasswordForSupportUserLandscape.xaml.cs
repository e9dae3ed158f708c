/*
 * Code-behind whose constructor only loads the view's XAML markup; it holds no other logic.
 */
namespace SylaLor.Core.Features;

public partial class ChangeForgotPasswordForSupportUserLandscape : ContentView
{
	public ChangeForgotPasswordForSupportUserLandscape()
	{
		InitializeComponent();

	}
}
