namespace SylaLor.Core.Features;

/// <summary>
/// Interaction logic for VehicleHideHistoryPortrait.xaml
/// </summary>
public partial class VehicleHideHistoryPortrait : ContentView
{
    #region Constructor
    /// <summary>
    /// Grid and placeholder visibility come from bindings to ListVehicleHideHistory in XAML.
    /// </summary>
    public VehicleHideHistoryPortrait()
	{
		InitializeComponent();
    }
    #endregion
}
