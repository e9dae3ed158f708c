namespace SylaLor.Core.Features;

/// <summary>
/// The receive time step of the alert settings, bound to AlertTimeViewModel.
/// </summary>
public partial class AlertTimePortrait : ContentView
{
    public AlertTimePortrait()
    {
        InitializeComponent();
    }
}
