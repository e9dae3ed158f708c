namespace SylaLor.Core.Features;

/// <summary>
/// The company's support requests with their status (the support screen's second tab).
/// </summary>
public partial class IssueListView : ContentView
{
    public IssueListView()
    {
        InitializeComponent();
    }
}
