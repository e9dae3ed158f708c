namespace SylaLor.Core.Features
{
    /// <summary>
    /// Rates one resolved support request ("Issue" with its "IssueDetail"): stars and a comment.
    /// </summary>
    public class IssueFeedbackPage : ViewBase<IssueFeedbackViewModel>
    {
        public IssueFeedbackPage()
        {
            PageMode = PageMode.Modal;
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("SUPPORT_LABEL_FEEDBACKTICKET"));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new IssueFeedbackPortrait();
        }
    }
}
