using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// Rates the resolved support tickets still waiting for the user's rating ("ListIssueNoFeedback"),
    /// or one ticket's rating ("Feedback ").
    /// </summary>
    public class IssueFeedbackListPage : ViewBase<IssueFeedBackListViewModel>
    {
        public IssueFeedbackListPage()
        {
            PageMode = PageMode.Modal;
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("SUPPORT_LABEL_FEEDBACKTICKET"));
        }

        public IssueFeedbackListPage(NavigationParameters parameters) : this()
        {
            ViewModelParameters = parameters;
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new IssueFeedbackListPortrait();
        }
    }
}
