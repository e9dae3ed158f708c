using SylaLor.Core.Features.Report.PourFuel.ViewModels;

namespace SylaLor.Core.Features
{
	public partial class PourFuelDetailPortrait : ContentView
	{
		public PourFuelDetailPortrait()
		{
			// Builds the XAML tree; bindings read SelectedPourFuel from the inherited
			// BindingContext.
			InitializeComponent();
		}
	}
}
