namespace SylaLor.Core.Features
{
    /// <summary>
    /// Chooses the category name of a camera channel; categories can be added, edited and deleted
    /// here.
    /// </summary>
    public class SelectCameraChannelCategoryPage : ViewBase<SelectCameraChannelCategoryViewModel>
    {
        public SelectCameraChannelCategoryPage()
        {
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            PageMode = PageMode.Modal;
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("CAMERA_CHANNEL_PLACEHOLDER_SELECT_CHANNEL_NAME"));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new SelectCameraChannelCategoryPortrait();
        }
    }
}
