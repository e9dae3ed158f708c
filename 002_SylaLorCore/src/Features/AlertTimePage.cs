namespace SylaLor.Core.Features
{
    /// <summary>
    /// Alert settings, last step: the time of day the alerts are received; saving sends the
    /// subscription.
    /// </summary>
    public class AlertTimePage : ViewBase<AlertTimeViewModel>
    {
        public AlertTimePage()
        {
            PageMode = PageMode.Navigate;
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("ALERTCONFIG_LABEL_TITLE"));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new AlertTimePortrait();
        }
    }
}
