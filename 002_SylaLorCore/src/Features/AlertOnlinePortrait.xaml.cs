namespace SylaLor.Core.Features;

/// <summary>
/// The alert list; bindings resolve against the page's AlertOnlineViewModel.
/// </summary>
public partial class AlertOnlinePortrait : ContentView
{
    public AlertOnlinePortrait()
    {
        InitializeComponent();
    }
}
