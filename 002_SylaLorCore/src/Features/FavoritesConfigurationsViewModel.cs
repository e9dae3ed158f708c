/*
 * Lets the user choose which app menu entries are favourites and saves that choice. Initialize
 * builds a working list from the session's app menu, with the online, route and vehicle-detail
 * entries forced to favourited and disabled. Search filters that list after a short debounce, and
 * SelectMenu toggles favourites up to a limit. Save sends the favourited IDs as a comma-separated
 * user setting. On success it copies them into local settings and the session menu, broadcasts a
 * reload event and navigates back. MenuItemSource is what the view shows, while ListMenuOrigin
 * keeps the full list and its toggled state.
 */
using PelleNix.Core;
using PelleNix.Core.Extension;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Service.Utilities;
using PelleNix.Utilities.Extensions;
using SylaLor.Core.Events;
using SylaLor.Core.Helper;
using SylaLor.Entities.Constant;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using PelleNix.Core.Interfaces;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls;
using Syncfusion.Maui.ListView;

namespace SylaLor.Core.Features;

public partial class FavoritesConfigurationsViewModel : GpsViewModelBase
{
    [ObservableProperty] private ObservableCollection<MenuItemRespone> _menuItemSource =
        new ObservableCollection<MenuItemRespone>();

    private readonly IMapper _mapper;
    private readonly IUserService _userService;
    /// <summary>
    /// Full, unfiltered list. The displayed and filtered collections hold the same item objects, so
    /// a toggle on a shown item is also seen here when Save reads it.
    /// </summary>
    private List<MenuItemRespone> ListMenuOrigin = new List<MenuItemRespone>();
    /// <summary>
    /// Belongs to the pending search. Each new keystroke cancels the earlier one's delay, so only
    /// the last text typed within 500 ms gets filtered.
    /// </summary>
    private CancellationTokenSource cts;

    public FavoritesConfigurationsViewModel(ViewModelBaseServices baseServices, IMapper mapper,
        IUserService userService) : base(baseServices)
    {
        _mapper = mapper;
        _userService = userService;
    }

    public override void Initialize(NavigationParameters parameters)
    {
        base.Initialize(parameters);

        // With no parameters, the list is built without the vehicle-detail entry.
        MaxMenuCount = MobileSettingHelper.FavouriteItemsMaxCount;
        if (parameters == null || parameters.Count == 0)
        {
            GenMenu();
            return;
        }

        // The added vehicle-detail entry is favourited, so raising the limit by one leaves the
        // same room for user-chosen favourites. For example, a limit of 8 becomes 9 with one slot
        // already taken.
        if (parameters.TryGetValue<bool>("IsFromListVehicle",
                out bool isFromListVehicle) && isFromListVehicle)
        {
            MaxMenuCount++;
            GenMenu(isFromListVehicle);
        }
    }

    /// <summary>
    /// Upper bound on favourited entries, pinned ones included, checked by SelectMenu before
    /// adding.
    /// </summary>
    public int MaxMenuCount { get; set; }

    [RelayCommand]
    public void Save()
    {
        SafeExecute(async () =>
        {
            using (new HUDService(""))
            {
                // The pinned entries are favourited too, so their IDs are always part of the saved
                // list.
                var listMenus = ListMenuOrigin
                    .Where(x => x.IsFavorited)
                    .Select(x => x.PK_MenuItemID)
                    .ToList();

                // For example, IDs 3, 7 and 12 become "3,7,12", and an empty selection is saved as
                // an empty string.
                var listMenu = listMenus.Count > 0 ? String.Join(",", listMenus) : string.Empty;
                var listSetting = new List<Configuration>()
                {
                    new()
                    {
                        Name = "MenuFavorite",
                        Value = listMenu
                    }
                };

                var req = new UserSettingsRequest()
                {
                    UserID = CurrentUserGoto.UserID,
                    ListUserSettings = listSetting,
                    ExecutedByUser = CurrentUserGoto.UserID
                };
                var result = await _userService.SetUserSettings(req);

                if (result.data)
                {
                    MobileUserSettingHelper.Set("MenuFavorite", listMenu);

                    // The session menu is updated in place. Online and route entries stay
                    // favourited regardless; every other entry is favourited only if its ID is in
                    // the saved list. Splitting an empty string gives one empty element, which
                    // matches no ID.
                    foreach (var item in SessionStorage.ListAppMenu)
                    {
                        if (item.MenuKey == "OnlinePage" || item.MenuKey == "RoutePage" ||
                            listMenu.Split(",").Contains(item.PK_MenuItemID.ToString()))
                        {
                            item.IsFavorited = true;
                        }
                        else
                        {
                            item.IsFavorited = false;
                        }
                    }

                    _displayMessage.ShowMessageSuccess(
                        LocalizationResourceManager.Current["FAVORITE_CONFIG_MESSAGE_SAVE_SUCCESS"], 5);

                    // Sent before navigating back so that recipients such as the home page rebuild
                    // their menu.
                    WeakReferenceMessenger.Default.Send(new OnReloadFavouriteEvent(listMenu));
                    await _navigationService.GoBackAsync(true, true);
                }
                else
                {
                    _displayMessage.ShowMessageError(
                        LocalizationResourceManager.Current["FAVORITE_CONFIG_MESSAGE_SAVE_FAIL"], 5);
                }
            }
        });
    }

    [RelayCommand]
    public void Search(TextChangedEventArgs args)
    {
        if (cts != null)
        {
            cts.Cancel(true);
        }

        cts = new CancellationTokenSource();
        RunOnBackground(async () =>
        {
            // The delay is 500 ms. If a newer keystroke cancels the token, the delay throws and
            // this stale filter never runs.
            await Task.Delay((int)TimeSpan.FromMilliseconds(500).TotalMilliseconds, cts.Token);
            // Blank text restores a copy of the whole list.
            if (string.IsNullOrWhiteSpace(args.NewTextValue))
            {
                return ListMenuOrigin.ToList();
            }

            // Entries without a localized name never match.
            return ListMenuOrigin.FindAll((vg) =>
                vg.NameByCulture != null && vg.NameByCulture.UnSignContains(args.NewTextValue));
        }, (response) => { MenuItemSource = response.ToObservableCollection(); });
    }

    private void GenMenu(bool isAddDetailPage = false)
    {
        var results = _mapper.MapListProperties<MenuItemRespone>(SessionStorage.ListAppMenu);
        if (results != null && results.Count > 0)
        {
            foreach (var itemRespone in results)
            {
                // These three keys are forced to favourited and marked disabled, whatever the
                // session menu says.
                switch (itemRespone.MenuKey)
                {
                    case "OnlinePage":
                    case "RoutePage":
                    case "VehicleDetailPage":
                        itemRespone.IsFavorited = true;
                        itemRespone.IsDisable = true;
                        break;
                }

                ListMenuOrigin.Add(itemRespone);
            }
        }

        if (isAddDetailPage)
        {
            // The added entry has ID 0, which SelectMenu refuses to toggle.
            ListMenuOrigin.Add(new MenuItemRespone()
            {
                PK_MenuItemID = 0,
                NameByCulture = LocalizationResourceManager.Current["ONLINE_LABEL_DETAIL_VEHICLE"],
                IconMobile = "ic_infocircle",
                MenuKey = "VehicleDetailPage",
                IsFavorited = true,
                IsDisable = true
            });
        }
        else
        {
            // Without the flag, the first vehicle-detail entry from the session menu is removed.
            var item = ListMenuOrigin.FirstOrDefault((m) => m.MenuKey == "VehicleDetailPage");
            if (item != null)
            {
                ListMenuOrigin.Remove(item);
            }
        }

        ReSort(ListMenuOrigin);
    }

    public void ReSort(List<MenuItemRespone> lst)
    {
        // Favourites come first, then entries sorted by localized name. A new collection replaces
        // MenuItemSource, and the list passed in keeps its order.
        var resortList = lst.ToList()
            .OrderByDescending(m => m.IsFavorited)
            .ThenBy(m => m.NameByCulture);
        MenuItemSource = resortList.ToList().ToObservableCollection();
    }

    [RelayCommand]
    public void SelectMenu(ItemTappedEventArgs args)
    {
        SafeExecute(() =>
        {
            var item = args.DataItem as MenuItemRespone;
            // Online, route and ID-0 entries cannot be toggled.
            if (item != null && item.MenuKey != "OnlinePage" && item.MenuKey != "RoutePage" &&
                item.PK_MenuItemID != 0)
            {
                if (!item.IsFavorited)
                {
                    // Adding is refused once the favourite count reaches MaxMenuCount. For
                    // example, with a limit of 8, an 8th favourite already blocks a 9th. Removing
                    // is always allowed, and the list is not re-sorted after a toggle.
                    if (ListMenuOrigin.Where(x => x.IsFavorited).ToList().Count >= MaxMenuCount)
                    {
                        _displayMessage.ShowMessageError(
                            LocalizationResourceManager.Current["FAVORITE_CONFIG_MESSAGE_MAX_FAV_MENU"], 5);
                        return;
                    }

                    item.IsFavorited = true;
                }
                else
                {
                    item.IsFavorited = false;
                }
            }
        });
    }
}
