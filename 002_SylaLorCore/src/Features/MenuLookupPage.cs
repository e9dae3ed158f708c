/*
 * Shows the menu lookup screen as a modal page with a navigation bar and a localized title, and
 * fills portrait layouts with the menu lookup content.
 */
using PelleNix.Localization;
using SylaLor.Core;

namespace SylaLor.Core.Features
{
    public class MenuLookupPage : ViewBase<MenuLookupViewModel>
    {
        public MenuLookupPage()
        {
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            PageMode = PageMode.Modal;

            // The title is bound rather than set once, so it can follow the current localization
            // resource.
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("MENULOOKUP_TITLE"));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new MenuLookupPortrait();
        }
    }
}
