namespace SylaLor.Core.Features;

/// <summary>
/// The dashboard: today's totals, the vehicles' state now, the violations by kind and each
/// vehicle's figures.
/// </summary>
public partial class DashboardPortrait : ContentView
{
    public DashboardPortrait()
    {
        InitializeComponent();
    }
}
