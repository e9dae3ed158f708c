/*
 * Drives page navigation on top of a MAUI INavigation stack. Pages are looked up by name in the
 * static DictPage map, created through the dependency-injection container, optionally given a
 * NavigationParameters object through a ViewModelParameters property, and pushed modally or not.
 * Going back pops a stack and broadcasts messages through WeakReferenceMessenger so view models
 * can tear down and receive return data. Navigation must be assigned before any push or pop. Other
 * methods replace the application's main page or switch tabs of an enclosing TabbedPage.
 */
using PelleNix.Core.Events;
using PelleNix.Core.ViewModels;

using CommunityToolkit.Mvvm.Messaging;

using Microsoft.Extensions.DependencyInjection;

using System.Reflection;

namespace PelleNix.Core.Interfaces
{
  
    public class NavigationService : INavigationService
    {
        /// <summary>
        /// Set by the host before use; every push and pop goes through it.
        /// </summary>
        public INavigation Navigation { get; set; }

		/// <summary>
		/// Pops first, then sends a destroy event for the popped page, or for the visible page
		/// inside it when the popped page is a NavigationPage. Only afterwards does it send the
		/// parameters, so listeners see teardown before the return data. Nothing is sent when the
		/// chosen stack was empty.
		/// </summary>
		public async Task GoBackAsync(NavigationParameters parameters, bool modal = true, bool animated = true)
        {
            var nav = await DoPop(modal, animated);

            if (nav is not null)
            {
                if (nav is NavigationPage navPage)
                {
                    WeakReferenceMessenger.Default.Send(new NavigationDestroyEvent(navPage.CurrentPage));
                }
                else
                {
                    WeakReferenceMessenger.Default.Send(new NavigationDestroyEvent(nav));
                }

                if (parameters is not null)
                {
                    WeakReferenceMessenger.Default.Send(new NavigationParameterEvent(parameters));
                }
            }
        }

        public async Task GoBackAsync(bool modal = true, bool animated = true)
        {
            var nav = await DoPop(modal, animated);

            if (nav is not null)
            {
                if (nav is NavigationPage navPage)
                {
                    WeakReferenceMessenger.Default.Send(new NavigationDestroyEvent(navPage.CurrentPage));
                }
                else
                {
                    WeakReferenceMessenger.Default.Send(new NavigationDestroyEvent(nav));
                }
            }
        }

        /// <summary>
        /// Pops the regular stack to its root and then publishes the parameters; with an empty
        /// stack neither happens. The modal stack is left untouched.
        /// </summary>
        public async Task GoBackToRootAsync(NavigationParameters parameters = null, bool animated = true)
        {
            TryCloseKeyboard();
            if (Navigation.NavigationStack is not null && Navigation.NavigationStack.Count > 0)
            {
                await Navigation.PopToRootAsync(animated);

                if (parameters is not null)
                {
                    WeakReferenceMessenger.Default.Send(new NavigationParameterEvent(parameters));
                }
            }
        }

        public async Task NavigateAsync(Page page, bool modal = true, bool animated = true)
        {
            TryCloseKeyboard();
            if (modal)
            {
                await Navigation.PushModalAsync(page, animated);
            }
            else
            {
                await Navigation.PushAsync(page, animated);
            }
        }

        public async Task NavigateAsync(string pageName, NavigationParameters keyValuePairs = null, bool modal = true, bool animated = true)
        {
            TryCloseKeyboard();
            /** NavigationPage: To be able to navigate to accurate page, we need to parse it correcty.
                  * Ex: Normal Page: path = "MainPage?title=Hello%20from%20Xaml"
                  * Ex: Page With NavigationPage: path = "NavigationPage/MainPage?title=Hello%20from%20Xaml
                  *                                      "NavigationPage/../MainPage..." = NavigationPage(Main)
                */
            var isNavigationPage = false;

            // Only the segment after the first slash is kept, e.g. "NavigationPage/MainPage"
            // becomes "MainPage", and the flag later wraps the page in a new NavigationPage; any
            // further segments are ignored.
            if (pageName.StartsWith("NavigationPage"))
            {
                isNavigationPage = true;
                pageName = pageName.Split('/')[1];
            }

            // Unknown names are logged, and the call returns without navigating or throwing.
            if (!DictPage.TryGetValue(pageName, out Type item))
            {
                Utilities.Logger.Logger.WriteDebug($"Not found: {pageName}");
                return;
            }

            // GetRequiredService throws if the page type was added to DictPage but not registered
            // in the container.
            object page = Helpers.ServiceHelpers.Services.GetRequiredService(item);

            if (keyValuePairs != null && keyValuePairs.Count > 0)
            {
                // The property is searched on the page's base type, so it must be public,
                // instance-level and declared on or inherited by that base; when it is absent the
                // parameters are dropped silently.
                PropertyInfo property = item.BaseType.GetProperty("ViewModelParameters", BindingFlags.Public | BindingFlags.Instance);
                if (property != null)
                {
                    property.SetValue(page, keyValuePairs, null);
                }
            }

            if (modal)
            {
                await Navigation.PushModalAsync(isNavigationPage ? new NavigationPage((Page)page) : (Page)page, animated);
            }
            else
            {
                await Navigation.PushAsync(isNavigationPage ? new NavigationPage((Page)page) : (Page)page, animated);
            }
        }

        /// <summary>
        /// Replaces Application.Current.MainPage with the named page after first notifying view
        /// models of the TabbedPage being discarded. Runs synchronously and returns a completed
        /// task.
        /// </summary>
        public Task NavigateToMainPageAsync(string pageName, NavigationParameters keyValuePairs = null)
        {
            if (!DictPage.TryGetValue(pageName, out Type item))
            {
                Utilities.Logger.Logger.WriteDebug($"Not found: {pageName}");
                return Task.CompletedTask;
            }

            object page = Helpers.ServiceHelpers.Services.GetRequiredService(item);
            if (keyValuePairs != null && keyValuePairs.Count > 0)
            {
                PropertyInfo property = item.BaseType.GetProperty("ViewModelParameters", BindingFlags.Public | BindingFlags.Instance);
                if (property != null)
                {
                    property.SetValue(page, keyValuePairs, null);
                }
            }

            var mainPage = Application.Current.MainPage;


            TabbedPage tabbedPage = null;
            // The TabbedPage is looked for in three spots: the main page itself, its direct
            // parent, or a NavigationPage parent whose own parent is a TabbedPage.
            if (mainPage is TabbedPage page1)
            {
                tabbedPage = page1;
            }
            else
            {
                if (mainPage.Parent is TabbedPage mp)
                {
                    tabbedPage = mp;
                }
                else
                {
                    if (mainPage.Parent is NavigationPage navigationPage && navigationPage.Parent is TabbedPage tabbed)
                    {
                        tabbedPage = tabbed;
                    }
                }
            }

            if (tabbedPage is not null)
            {
                // The tab host's view model is destroyed immediately, while each child tab's
                // OnDestroy is posted to the main thread.
                if (tabbedPage.BindingContext is ViewModelBase viewwModel)
                {
                    viewwModel.OnDestroy();
                }

                foreach (var child in tabbedPage.Children)
                {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        if (child.BindingContext is ViewModelBase childViewModel)
                        {
                            childViewModel.OnDestroy();
                        }
                    });
                }
            }

            Application.Current.MainPage = page as Page;

            return Task.CompletedTask;
        }

        /// <summary>
        /// Swaps the selected content of a TabbedPage main page for the named page; when the main
        /// page is not a TabbedPage, nothing happens beyond the name check.
        /// </summary>
        public Task NavigateToMainPageContent(string pageName, NavigationParameters keyValuePairs = null)
        {
            if (!DictPage.TryGetValue(pageName, out Type item))
            {
                Utilities.Logger.Logger.WriteDebug($"Not found: {pageName}");
                return Task.CompletedTask;
            }


            if (Application.Current.MainPage is TabbedPage page)
            {
                object newPage = Helpers.ServiceHelpers.Services.GetRequiredService(item);
                if (keyValuePairs != null && keyValuePairs.Count > 0)
                {
                    PropertyInfo property = item.BaseType.GetProperty("ViewModelParameters", BindingFlags.Public | BindingFlags.Instance);
                    if (property != null)
                    {
                        property.SetValue(newPage, keyValuePairs, null);
                    }
                }
                page.CurrentPage = newPage as Page;

                return Task.CompletedTask;
            }

            return Task.CompletedTask;
        }

		/// <summary>
		/// Returns the popped page, or null when the selected stack is missing or empty; callers
		/// use null to skip their messages.
		/// </summary>
		private async Task<Page> DoPop(bool modal, bool animated)
        {
            Page page = null;
            if (modal)
            {
                if (Navigation.ModalStack is not null && Navigation.ModalStack.Count > 0)
                {
                    page = await Navigation.PopModalAsync(animated);
                }
            }
            else
            {
                if (Navigation.NavigationStack is not null && Navigation.NavigationStack.Count > 0)
                {
                    page = await Navigation.PopAsync(animated);
                }
            }

            TryCloseKeyboard();
            return page;
        }

        /// <summary>
        /// Selects the tab.
        /// </summary>
        /// <param name="tabPageName">Tab page name.</param>
        /// <param name="naviParams">Navi parameters.</param>
        public async Task SelectTabAsync(string tabPageName, NavigationParameters naviParams = null)
        {
            // The search starts from the bottom of the regular stack, then falls back to the
            // bottom of the modal stack and then to the main page.
            var page = Navigation.NavigationStack.FirstOrDefault() ?? Navigation.ModalStack.FirstOrDefault() ?? Application.Current.MainPage;

            TabbedPage tabbedPage = null;
            if (page is TabbedPage tabbed)
            {
                tabbedPage = tabbed;
            }
            else
            {
                if (page.Parent is TabbedPage mp)
                {
                    tabbedPage = mp;
                }
                else
                {
                    if (page.Parent is NavigationPage page1 && page1.Parent is TabbedPage p)
                    {
                        tabbedPage = p;
                    }
                }
            }

            if (tabbedPage != null)
            {
                foreach (var child in tabbedPage.Children)
                {
                    // Matching uses the runtime type's simple name, without namespace, and stops
                    // at the first match; tabs wrapped in a NavigationPage match as
                    // "NavigationPage".
                    if (child.GetType().Name == tabPageName)
                    {
                        // The switch and parameter hand-off are posted to the main thread, so the
                        // returned task may complete before the tab changes.
                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            tabbedPage.CurrentPage = child;
                            if (child.BindingContext is ViewModelBase viewModel && naviParams is not null)
                            {
                                viewModel.OnNavigatedParameter(naviParams);
                            }
                        });
                        break;
                    }
                }
            }

            await Task.CompletedTask;
        }

        /// <summary>
        /// Static, so all NavigationService instances share one name-to-page-type map; names must
        /// match the strings passed to the navigation methods exactly, since the dictionary uses
        /// default ordinal comparison.
        /// </summary>
        public static Dictionary<string, Type> DictPage = new();

		private void TryCloseKeyboard()
        {
        }
    }
}
