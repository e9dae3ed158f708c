
/*
 * Defines a content view whose constructor only builds its XAML-declared layout.
 */
namespace SylaLor.Core.Features
{
	public partial class PourFuelDetailPortrait : ContentView
	{
		public PourFuelDetailPortrait()
		{
			InitializeComponent();
		}
	}
}
