/*
 * Hosts the channel picker as a modal page with a navigation bar and a localized title; its
 * portrait content is MonitorVideoAddPortrait.
 */
namespace SylaLor.Core.Features
{
    /// <summary>
    /// Chooses the camera channels the live video screen shows.
    /// </summary>
    public class MonitorVideoAddPage : ViewBase<MonitorVideoAddViewModel>
    {
        public MonitorVideoAddPage()
        {
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            PageMode = PageMode.Modal;
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("MONITOR_VIDEO_TITLE_ADD_CHANNEL"));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new MonitorVideoAddPortrait();
        }
    }
}
