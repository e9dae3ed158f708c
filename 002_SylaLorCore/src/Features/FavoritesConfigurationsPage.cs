/*
 * A modal page with a navigation bar whose title is bound to a localized text, and whose portrait
 * layout shows the favourites configuration content.
 */
using PelleNix.Localization;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// Chooses the menu items shown in the Home tab's favourites.
    /// </summary>
    public class FavoritesConfigurationsPage : ViewBase<FavoritesConfigurationsViewModel>
    {
        public FavoritesConfigurationsPage()
        {
            PageMode = PageMode.Modal;
            ContentDisplayMode = ContentDisplayMode.NavigationBar;
            // The title comes from a binding on the current localization manager rather than from
            // a fixed string.
            SetBinding(PageTitleProperty, LocalizationResourceManager.Current.GetBindingValue("LABEL_FAVORITE_CONFIG_TITLE"));
        }

        protected override void SetupPortraitLayout()
        {
            PageContent = new FavoritesConfigurationsPortrait();
        }
    }
}
