/*
 * Contract for page navigation through a settable INavigation: opening a Page instance or a page
 * by name with parameters, going back or to the root, selecting a tab, and navigating to a main
 * page or its content by name. Where the modal and animated flags appear, they default to true.
 */
namespace PelleNix.Core.Interfaces;

public interface INavigationService
{
    INavigation Navigation { get; set; }

    Task GoBackAsync(NavigationParameters parameters, bool modal = true, bool animated = true);

    /// <summary>
    /// Same as the overload above, but without parameters.
    /// </summary>
    Task GoBackAsync(bool modal = true, bool animated = true);

    /// <summary>
    /// Unlike the other back methods, this one takes no modal flag.
    /// </summary>
    Task GoBackToRootAsync(NavigationParameters parameters = null, bool animated = true);

    Task NavigateAsync(Page page, bool modal = true, bool animated = true);

    Task NavigateAsync(string pageName, NavigationParameters keyValuePairs = null, bool modal = true, bool animated = true);

    Task SelectTabAsync(string tabPageName, NavigationParameters naviParams = null);

    Task NavigateToMainPageAsync(string pageName, NavigationParameters keyValuePairs = null);

    Task NavigateToMainPageContent(string pageName, NavigationParameters keyValuePairs = null);
}
