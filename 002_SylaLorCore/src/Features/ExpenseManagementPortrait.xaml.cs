namespace SylaLor.Core.Features;

/// <summary>
/// The expense list: vehicle and dates on top, the total, then the vehicles' days with their
/// expenses; the rows' taps reach the view model through the x:Name "root".
/// </summary>
public partial class ExpenseManagementPortrait : ContentView
{
    public ExpenseManagementPortrait()
    {
        InitializeComponent();
    }
}
