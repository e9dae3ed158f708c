namespace SylaLor.Core.Features
{
    /// <summary>
    /// Sets up a vehicle's camera channels: the category name of each, whether it sends images and
    /// video, and copying the setup to other vehicles.
    /// </summary>
    public class VehicleCameraConfigPage : ViewBase<VehicleCameraConfigViewModel>
    {
        public VehicleCameraConfigPage()
        {
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            PageMode = PageMode.Modal;
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("CAMERA_CHANNEL_TITLE_CONFIG"));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new VehicleCameraConfigPortrait();
        }
    }
}
