namespace SylaLor.Core.Features
{
    /// <summary>
    /// Narrows the support requests by period, vehicle group, vehicle and category; hands the
    /// choices back to the support screen.
    /// </summary>
    public class IssueFilterPage : ViewBase<IssueFilterViewModel>
    {
        public IssueFilterPage()
        {
            PageMode = PageMode.Modal;
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("SUPPORT_TITLE_FILTER"));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new IssueFilterPortrait();
        }
    }
}
