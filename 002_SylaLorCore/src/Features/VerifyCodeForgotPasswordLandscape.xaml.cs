/*
 * Code-behind that only loads the view's XAML markup when constructed; there is no other logic.
 */
namespace SylaLor.Core.Features;

public partial class VerifyCodeForgotPasswordLandscape : ContentView
{
	public VerifyCodeForgotPasswordLandscape()
	{
		InitializeComponent();

	}
}
