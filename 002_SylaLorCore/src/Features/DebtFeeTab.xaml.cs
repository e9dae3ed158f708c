namespace SylaLor.Core.Features;

/// <summary>
/// The vehicles whose service fee is unpaid; search, status filter and help come from the
/// inherited BindingContext (VehicleFeeViewModel).
/// </summary>
public partial class DebtFeeTab : ContentView
{
    public DebtFeeTab()
    {
        InitializeComponent();
    }
}
