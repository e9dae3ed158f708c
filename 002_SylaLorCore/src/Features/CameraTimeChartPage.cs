namespace SylaLor.Core.Features
{
    /// <summary>
    /// The playback tab that charts, per camera vehicle and channel, the periods recorded on the
    /// day; a vehicle opens in the device video tab.
    /// </summary>
    public class CameraTimeChartPage : ViewBase<CameraTimeChartViewModel>
    {
        public CameraTimeChartPage()
        {
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            PageMode = PageMode.Modal;
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("PLAYBACKVIDEO_TITLE_CHART"));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new CameraTimeChartPortrait();
        }
    }
}
