/*
 * Page for one fuel-pour report, bound to the view model passed in.
 */
using SylaLor.Core.Features;

namespace SylaLor.Core.Features;

public partial class PourFuelDetail : BasePage
{
	public PourFuelDetail(PourFuelDetailViewModel viewmodel)
	{
		InitializeComponent();
		BindingContext = viewmodel;
	}
}
