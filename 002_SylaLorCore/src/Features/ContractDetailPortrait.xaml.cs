namespace SylaLor.Core.Features;

/// <summary>
/// A contract's detail: its heading and terms (HTML) around its items (name and value).
/// </summary>
public partial class ContractDetailPortrait : ContentView
{
    public ContractDetailPortrait()
    {
        InitializeComponent();
    }
}
