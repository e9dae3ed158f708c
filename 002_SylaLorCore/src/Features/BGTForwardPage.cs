using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The vehicles' registration for forwarding data to the ministry of transport; shown once
    /// after sign-in while the user wants the reminder, and from the menu.
    /// </summary>
    public class BGTForwardPage : ViewBase<BGTForwardViewModel>
    {
        public BGTForwardPage()
        {
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            PageMode = PageMode.Modal;
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("BGTFORWARD_TITLE"));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new BGTForwardPortrait();
        }
    }
}
