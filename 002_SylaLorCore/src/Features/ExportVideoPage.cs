namespace SylaLor.Core.Features
{
    /// <summary>
    /// Exports a vehicle's recorded video over its camera's Wi-Fi hotspot.
    /// </summary>
    public class ExportVideoPage : ViewBase<ExportVideoViewModel>
    {
        public ExportVideoPage()
        {
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            PageMode = PageMode.Modal;
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("EXPORT_VIDEO_TITLE"));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new ExportVideoPortrait();
        }
    }
}
