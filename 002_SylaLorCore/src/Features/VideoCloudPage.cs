namespace SylaLor.Core.Features
{
    /// <summary>
    /// The playback tab of the video uploaded to the cloud.
    /// </summary>
    public class VideoCloudPage : ViewBase<VideoCloudViewModel>
    {
        public VideoCloudPage()
        {
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            PageMode = PageMode.Modal;
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("PLAYBACKVIDEO_TITLE_CLOUD"));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new VideoCloudPortrait();
        }
    }
}
