/*
 * Builds the list of help entries shown on the help screen and opens an entry's link when it is
 * tapped. Initialize fills ListHelper through ShowHelpMenu, which chooses entries by app type and
 * user permissions and then assigns the finished list in one step. ItemSelected is exposed as a
 * generated command that receives the tapped row from the list view and launches that row's Link.
 */
using System;
using System.Collections.Generic;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Utilities;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.ApplicationModel;
using Syncfusion.Maui.ListView;
using PelleNix.Core;
using PelleNix.Localization;

namespace SylaLor.Core.Features;

public partial class HelperViewModel : GpsViewModelBase
{
    /// <summary>
    /// The generated ListHelper property raises change notifications only when it is assigned,
    /// because a plain List does not report added items.
    /// </summary>
    [ObservableProperty] private List<HeplerModel> _listHelper;

    public HelperViewModel(ViewModelBaseServices baseServices) : base(baseServices)
    {
    }

    public override void Initialize(NavigationParameters parameters)
    {
        base.Initialize(parameters);
        ShowHelpMenu();
    }

    private void ShowHelpMenu()
    {
        List<HeplerModel> listHelper = new List<HeplerModel>();

        // Only the INTEGRATE menu type gets the login, monitoring, route and alert entries. Every
        // other type gets just the online-help entry below.
        if (PelleNix.Core.App.AppType == CommonType.MENUTYPE.INTEGRATE)
        {
            listHelper.Add(new HeplerModel
            {
                Icon = "ic_logout",
                Title = LocalizationResourceManager.Current["HELPER_TITLE_LOGIN"],
                Link = "https://bom.so/zn6soJ"
            });
            // The vehicle and route entries also depend on the user holding the matching
            // permission.
            if (CheckPermision(CommonType.PERMISSION.VEHICLE))
            {
                listHelper.Add(new HeplerModel
                {
                    Icon = "ic_mornitoring",
                    Title = LocalizationResourceManager.Current["HELPER_TITLE_VEHICLE_ONLINE"],
                    Link = "https://bom.so/OywzvD"
                });
            }
            if (CheckPermision(CommonType.PERMISSION.FUNCTION_HISTORY))
            {
                listHelper.Add(new HeplerModel
                {
                    Icon = "ic_route",
                    Title = LocalizationResourceManager.Current["HELPER_TITLE_ROUTE"],
                    Link = "https://bom.so/YVN4UH"
                });
            }
            listHelper.Add(new HeplerModel
            {
                Icon = "ic_bell",
                Title = LocalizationResourceManager.Current["HELPER_TITLE_ALERT_CONFIG"],
                Link = "https://bom.so/8Ifcs2"
            });
            listHelper.Add(new HeplerModel
            {
                Icon = "ic_bell",
                Title = LocalizationResourceManager.Current["HELPER_TITLE_VIEW_ALERT"],
                Link = "https://bom.so/xiBjU4"
            });
        }
        // This entry is added outside the branch, so every app type shows at least one entry, and
        // it always comes last.
        listHelper.Add(new HeplerModel
        {
            Icon = "ic_vehicle",
            Title = LocalizationResourceManager.Current["HELPER_TITLE_ONLINE"],
            Link = SylaLor.Core.Helper.MobileSettingHelper.LinkHelperOnline
        });

        // The list is built locally and assigned once, so the view is notified a single time with
        // the complete list.
        ListHelper = listHelper;
    }

    [RelayCommand]
    void ItemSelected(ItemTappedEventArgs args)
    {
        // Taps whose data item is not a help entry are ignored.
        if (args.DataItem is HeplerModel hepler)
        {
            // The launch runs inside SafeExecute. A Link that is not a valid absolute URI makes
            // the Uri constructor throw within that wrapper.
            SafeExecute(async () =>
            {
                await Launcher.OpenAsync(new Uri(hepler.Link));
            });
        }
    }
}
