/*
 * Lists the app menu for lookup, sorted so favorited entries come first, and filters it by name as
 * the user types. Initialize builds the list from the session menu, marking the Home and Chart
 * entries as favorited. Search filters MenuItemsOrigin after a short delay, and SelectMenu closes
 * this page and then opens the tapped entry.
 */
using PelleNix.Core.Extension;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Utilities.Extensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core;
using SylaLor.Core.Interfaces;
using SylaLor.Entities.Constant;
using SylaLor.Entities.ResponseEntity;
using Microsoft.Maui.Controls;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SylaLor.Core.Features
{
    public partial class MenuLookupViewModel : GpsViewModelBase
    {
        private readonly INavigateMenuService _navigateMenuService;
        private INavigation Navigation { get; set; }
        [ObservableProperty] private ObservableCollection<MenuItemRespone> menuItems = new ObservableCollection<MenuItemRespone>();
        /// <summary>
        /// Holds the full session menu; Search always filters from this list, never from the
        /// currently shown MenuItems.
        /// </summary>
        List<MenuItemRespone> MenuItemsOrigin = new List<MenuItemRespone>();
        public MenuLookupViewModel(ViewModelBaseServices baseServices, INavigateMenuService navigateMenuService) : base(baseServices)
        {
            _navigateMenuService = navigateMenuService;
        }
        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            GenMenu();
        }

        private void GenMenu()
        {
            if (SessionStorage.ListAppMenu != null && SessionStorage.ListAppMenu.Count > 0)
            {
                foreach (var item in SessionStorage.ListAppMenu)
                {
                    if (item.PK_MenuItemID == (int)EnumMenu.Home || item.PK_MenuItemID == (int)EnumMenu.Chart)
                    {
                        item.IsFavorited = true;
                    }
                }
            }
            // This is the same list instance as SessionStorage.ListAppMenu, so the favorite flags
            // set above also appear on the session's items.
            MenuItemsOrigin = SessionStorage.ListAppMenu;
            ReSort(SessionStorage.ListAppMenu);
        }

        public void ReSort(List<MenuItemRespone> lst)
        {
            // A descending sort on a bool puts true first; for example Home and Chart come first,
            // ordered by name, followed by all other entries by name.
            var rs = lst.ToList().OrderByDescending(m => m.IsFavorited).ThenBy(m => m.NameByCulture).ToList();
            MenuItems = rs.ToObservableCollection();
        }

        CancellationTokenSource cts;
        [RelayCommand]
        public void Search(TextChangedEventArgs args)
        {
            if (cts != null)
            {
                // Cancels the pending search from the previous keystroke, so typing within 500 ms
                // of the last change leaves only the newest text to be applied.
                cts.Cancel(true);
            }
            cts = new CancellationTokenSource();
            RunOnBackground(async () =>
            {

                // With a cancelled token, Task.Delay throws instead of returning, so a superseded
                // search stops before it filters.
                await Task.Delay(500, cts.Token);
                // An empty or whitespace-only query restores the full menu in its stored order.
                if (string.IsNullOrWhiteSpace(args.NewTextValue))
                {
                    return MenuItemsOrigin.ToList();
                }
                // Entries without a localized name are skipped, not matched.
                return MenuItemsOrigin.FindAll(x => x.NameByCulture != null && x.NameByCulture.UnSignContains(args.NewTextValue));
            }, response =>
            {
                MenuItems = response.ToObservableCollection();
            });
        }

        [RelayCommand]
        public void SelectMenu(ItemTappedEventArgs args)
        {
            SafeExecute(async () =>
            {
                var selected = args.DataItem as MenuItemRespone;
                if (selected != null)
                {
                    // Closes this modal page before navigating, so the chosen menu opens from the
                    // previous page rather than on top of this lookup.
                    await _navigationService.GoBackAsync(true, true);
                    await _navigateMenuService.OnTapMenu(selected.MenuKey, null);
                }
            });
        }
    }
}
