namespace SylaLor.Core.Features;

/// <summary>
/// The engine command popup's body; the text, password and commands come from the inherited
/// ActionRemoteEngineViewModel.
/// </summary>
public partial class ActionRemoteEnginePortrait : ContentView
{
    public ActionRemoteEnginePortrait()
    {
        InitializeComponent();
    }
}
