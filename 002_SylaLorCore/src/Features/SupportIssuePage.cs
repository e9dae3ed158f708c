using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// Customer support: the support categories to raise a request in, and the user's requests.
    /// </summary>
    public class SupportIssuePage : ViewBase<SupportIssueViewModel>
    {
        public SupportIssuePage()
        {
            PageMode = PageMode.Modal;
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("SUPPORT_TITLE_CUSTOMER_SUPPORT"));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new SupportIssuePortrait();
        }
    }
}
