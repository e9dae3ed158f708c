/*
 * Code-behind whose constructor only loads its XAML layout; the class adds no state or behaviour.
 */
namespace SylaLor.Core.Features;

public partial class ChangeForgotPasswordLandscape : ContentView
{
	public ChangeForgotPasswordLandscape()
	{
		InitializeComponent();

	}
}
