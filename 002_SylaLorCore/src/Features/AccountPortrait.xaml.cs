namespace SylaLor.Core.Features;

/// <summary>
/// The account tab's content; bindings resolve against the page's AccountViewModel.
/// </summary>
public partial class AccountPortrait : ContentView
{
    public AccountPortrait()
    {
        InitializeComponent();
    }
}
