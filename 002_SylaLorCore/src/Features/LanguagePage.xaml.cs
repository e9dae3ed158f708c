/*
 * Sets up a modal language-selection page backed by LanguageViewModel. It shows a navigation bar,
 * and its title is bound to the localized "LANGUAGE_TITLE" resource.
 */
using PelleNix.Localization;
using PelleNix.Core.Views;
using SylaLor.Core.Interfaces;

namespace SylaLor.Core.Features
{
    public class LanguagePage : ViewBase<LanguageViewModel>
    {
        public LanguagePage()
        {
            PageMode = PageMode.Modal;
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("LANGUAGE_TITLE"));
        }

        /// <summary>
        /// Both orientations get the same LanguagePortrait content, so rotating the device only
        /// rebuilds an identical layout.
        /// </summary>
        protected override void SetupLandscapeLayout()
        {
            PageContent = new LanguagePortrait();
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new LanguagePortrait();
        }
    }
}
