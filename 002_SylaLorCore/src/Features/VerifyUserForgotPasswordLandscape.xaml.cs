/*
 * Code-behind that only loads its XAML markup in the constructor and has no further behaviour.
 */
namespace SylaLor.Core.Features;

public partial class VerifyUserForgotPasswordLandscape : ContentView
{
	public VerifyUserForgotPasswordLandscape()
	{
		InitializeComponent();

	}
}
