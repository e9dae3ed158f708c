namespace SylaLor.Core.Features;

/// <summary>
/// The passenger alert list; bindings resolve against the page's AlertPassengerViewModel.
/// </summary>
public partial class AlertPassengerPortrait : ContentView
{
    public AlertPassengerPortrait()
    {
        InitializeComponent();
    }
}
