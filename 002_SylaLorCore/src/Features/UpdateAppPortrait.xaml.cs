namespace SylaLor.Core.Features;

/// <summary>
/// The update prompt's body; bindings resolve against the popup's UpdateAppViewModel.
/// </summary>
public partial class UpdateAppPortrait : ContentView
{
    public UpdateAppPortrait()
    {
        InitializeComponent();
    }
}
