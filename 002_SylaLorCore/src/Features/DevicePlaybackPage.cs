namespace SylaLor.Core.Features
{
    /// <summary>
    /// The playback tab of the video recorded on a vehicle's device: search by vehicle, channel and
    /// period, play one video or every channel, or send a video to the cloud.
    /// </summary>
    public class DevicePlaybackPage : ViewBase<DevicePlaybackViewModel>
    {
        public DevicePlaybackPage()
        {
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            PageMode = PageMode.Modal;
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("PLAYBACKVIDEO_TITLE_DEVICE"));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new DevicePlaybackPagePortrait();
        }
    }
}
