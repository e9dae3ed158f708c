namespace SylaLor.Core.Features
{
    /// <summary>
    /// One support request ("Issue" from the list, or "IssuesKey" from a tapped push): its
    /// history, due date, rating and cancelling.
    /// </summary>
    public class IssueDetailPage : ViewBase<IssueDetailViewModel>
    {
        public IssueDetailPage()
        {
            PageMode = PageMode.Navigate;
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("SUPPORT_TITLE_FOLLOW_RESPONSE"));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new IssueDetailPortrait();
        }
    }
}
