using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// Signing a driver in on a vehicle remotely, with its guide in a second tab.
    /// </summary>
    public class SwipeCardPage : ViewBase<SwipeCardViewModel>
    {
        public SwipeCardPage()
        {
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            PageMode = PageMode.Modal;
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("SWIPECARD_LABEL_SWIPECARD"));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new SwipeCardPortrait();
        }
    }
}
