namespace SylaLor.Core.Features;

/// <summary>
/// The support categories to raise a request in (the support screen's first tab).
/// </summary>
public partial class SupportListView : ContentView
{
    public SupportListView()
    {
        InitializeComponent();
    }
}
