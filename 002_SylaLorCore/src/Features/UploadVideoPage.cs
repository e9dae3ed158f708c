namespace SylaLor.Core.Features
{
    /// <summary>
    /// Sends a video recorded on the device to the cloud.
    /// </summary>
    public class UploadVideoPage : ViewBase<UploadVideoViewModel>
    {
        public UploadVideoPage()
        {
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            PageMode = PageMode.Modal;
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("CAMERA_UPLOAD_TITLE"));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new UploadVideoPortrait();
        }
    }
}
