/*
 * Page that hosts the forwarding edit form in a navigation-bar layout, titled by a localized
 * binding and using the portrait content for its layout.
 */
using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// Changing one vehicle's forwarding registration, opened from the forwarding list.
    /// </summary>
    public class ModifyBGTForwardPage : ViewBase<ModifyBGTForwardViewModel>
    {
        public ModifyBGTForwardPage()
        {
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            PageMode = PageMode.Navigate;
            // The title is bound, not set once, so it follows the current language.
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("BGTFORWARD_TITLE_MODIFY"));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new ModifyBGTForwardPortrait();
        }
    }
}
