/*
 * Modal page with a navigation bar whose title is bound to a translated key, so it follows the
 * current language. Its portrait layout is a SelectCopyVehicleCameraConfigPortrait view set as the
 * page content.
 */
namespace SylaLor.Core.Features
{
    /// <summary>
    /// Chooses the vehicles a camera channel setup is copied to.
    /// </summary>
    public class SelectCopyVehicleCameraConfigPage : ViewBase<SelectCopyVehicleCameraConfigViewModel>
    {
        public SelectCopyVehicleCameraConfigPage()
        {
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            PageMode = PageMode.Modal;
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("CAMERA_CHANNEL_TITLE_COPY_CONFIG"));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new SelectCopyVehicleCameraConfigPortrait();
        }
    }
}
