namespace SylaLor.Core.Features;

public partial class IssueDetailPortrait
{
    /// <summary>
    /// Each step of the request's history is drawn by CreateIssueHistoryItem.
    /// </summary>
    public IssueDetailPortrait()
    {
        InitializeComponent();
        BindableLayout.SetItemTemplate(details, new DataTemplate(CreateIssueHistoryItem));
    }
}
