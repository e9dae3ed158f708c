/*
 * A Mopups popup page whose awaitable boolean result comes from its view model.
 */
using Mopups.Pages;

namespace SylaLor.Core.Features;

public partial class ListVehicleHelpPopup : PopupPage
{
    private ListVehicleHelpPopupViewModel ViewModel;

    public virtual Task<bool> GetResult()
    {
        return ViewModel.GetProccess();
    }

    public ListVehicleHelpPopup()
    {
        InitializeComponent();
        // One instance serves as binding context and result source, so GetResult reads the object
        // the XAML binds to.
        BindingContext = ViewModel = new ListVehicleHelpPopupViewModel();
    }
}
