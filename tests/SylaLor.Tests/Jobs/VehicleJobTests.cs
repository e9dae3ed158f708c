/*
 * Exercises the vehicle screens through their view models on the signed-in app. It covers hiding
 * vehicles with a reason, the vehicle list's search, status, group and sort controls, a vehicle's
 * detail, vehicle groups, and the live map fed by the server's SignalR hub. Tests switch tabs on
 * MainPage or open pages from menus, then wait on AppFixture for lists and messages. They share
 * the "App" collection fixture and its store of eight vehicles, with XE08 already hidden. Each
 * test that changes vehicle flags, groups or group membership restores them in finally.
 */
using System.Text.Json;
using Microsoft.AspNetCore.SignalR;
using PelleNix.Core.ViewModels;
using PelleNix.Core.Views;
using PelleNix.Localization;
using SylaLor.Core.Features;
using SylaLor.Server;
using SylaLor.Core.Interfaces;
using SylaLor.Entities.Constant;
using SylaLor.Entities.ResponseEntity;
using ItemTappedEventArgs = Syncfusion.Maui.ListView.ItemTappedEventArgs;

namespace SylaLor.Tests.Jobs;

/// <summary>
/// The vehicle screens: the vehicle list, the live map, a vehicle's detail, hiding
/// vehicles and vehicle groups.
/// </summary>
[Collection("App")]
public class VehicleJobTests(AppFixture app)
{
    /// <summary>
    /// Returns the Home view model from the first tab once its menu has loaded, because the later
    /// Single lookups of menu keys need the items to be present.
    /// </summary>
    private HomeViewModel Home(MainPage main)
    {
        var home = ((HomePage)main.Children[0]).ViewModel;
        AppFixture.WaitFor(() => home.ListAppMenu.Count > 0, "the Home menu");
        return home;
    }

    [UiFact]
    public void HidingVehiclesAddsThemWithAReasonFiltersThemAndShowsTheirHistory()
    {
        try
        {
            var home = Home(app.SignIn());
            home.TapItemMenuCommand.Execute(home.ListAppMenu.Single(m => m.MenuKey == "VehicleHideListPage"));
            var hidden = app.WaitForPage<VehicleHideListPage>().ViewModel;
            // XE08 is the only vehicle hidden before the test.
            Assert.Equal(new[] { "XE08" }, hidden.ListVehicleHide.Select(v => v.PrivateCode));

            hidden.AddVehicleHideCommand.Execute(null);
            var picker = app.WaitForPage<VehiceHideAddVehiclePage>().ViewModel;
            AppFixture.WaitFor(() => picker.ListVehicle.Count > 2, "the vehicles to hide");
            // XE01 and XE04 are ticked in the picker, and the reason form lists them joined by a
            // comma.
            foreach (var vehicle in picker.ListVehicle.Where(v => v.PrivateCode is "XE01" or "XE04")) vehicle.IsSelected = true;
            picker.GotoSelectReasonHideCommand.Execute(null);
            var form = app.WaitForPage<VehicleHideAddPage>().ViewModel;
            Assert.Equal("XE01, XE04", form.ListVehicleNameSelected);
            // Saving before a reason is chosen fails with the required-reason message.
            form.SaveCommand.Execute(null);
            Assert.Equal(LocalizationResourceManager.Current["HIDEVEHICLE_MESSAGE_REQUIRED_REASON"], AppFixture.Message);

            AppFixture.WaitFor(() => form.ListstatusType.Count > 1, "the reasons");
            // The test picks reason key 2, index 1 on both hide options and a note. Saving hides
            // both vehicles, giving three in the list and a stored flags value of 6 on vehicles
            // 101 and 104.
            form.SelectedReason = form.ListstatusType.Single(r => (int)r.Key == 2);
            form.HideRBIndex = 1;
            form.HideTCDBIndex = 1;
            form.Description = "Bảo dưỡng";
            form.SaveCommand.Execute(null);
            AppFixture.WaitFor(() => hidden.ListVehicleHide.Count == 3, "the vehicles hidden");
            app.WaitForPage<VehicleHideListPage>();
            Assert.Equal(6, app.Store.FlagsOf(101));
            Assert.Equal(6, app.Store.FlagsOf(104));

            // Filtering by the group "Xe khách" and status key 2 leaves only XE04. Reopening the
            // filter shows the group was kept, and confirming again returns to the list.
            hidden.GotoFilterPageCommand.Execute(null);
            var filter = app.WaitForPage<VehicleHideFilterPage>().ViewModel;
            filter.SelectVehicleGroupFilterCommand.Execute(null);
            var groups = app.WaitForPage<VehicleGroupLookUpPage>().ViewModel;
            AppFixture.WaitFor(() => groups.ListGroups.Count > 1, "the groups");
            groups.TapListGroupCommand.Execute(new ItemTappedEventArgs(groups.ListGroups.Single(g => g.Name == "Xe khách")));
            groups.ConfirmCommand.Execute(null);
            AppFixture.WaitFor(() => filter.SelectedVehicleGroupName == "Xe khách", "the group chosen");
            filter.SelectedStatusFilterType = filter.ListStatusFilterType.Single(s => (int)s.Key == 2);
            filter.ConfirmFilterCommand.Execute(null);
            AppFixture.WaitFor(() => hidden.ListVehicleHide.Select(v => v.PrivateCode).SequenceEqual(["XE04"]), "the filtered list");
            hidden.GotoFilterPageCommand.Execute(null);
            var reopened = app.WaitForPage<VehicleHideFilterPage>().ViewModel;
            Assert.Equal("Xe khách", reopened.SelectedVehicleGroupName);
            reopened.ConfirmFilterCommand.Execute(null);
            app.WaitForPage<VehicleHideListPage>();

            // The first listed vehicle's history has one entry, by admin, with the note, and its
            // hide type names the hide-all feature.
            hidden.GotoHideHistoryCommand.Execute(hidden.ListVehicleHide[0]);
            var history = app.WaitForPage<VehicleHideHistoryPage>().ViewModel;
            AppFixture.WaitFor(() => history.ListVehicleHideHistory.Count == 1, "the history");
            Assert.Equal("admin", history.ListVehicleHideHistory[0].UserName);
            Assert.Equal("Bảo dưỡng", history.ListVehicleHideHistory[0].Note);
            Assert.Contains(LocalizationResourceManager.Current["HIDEVEHICLE_MSG_HIDEALLFEATURE"], history.ListVehicleHideHistory[0].HideTypeName);
        }
        finally
        {
            // Sets vehicles 101 and 104 back to zero flags, which undoes the hide even when an
            // assertion failed part way.
            foreach (var id in new[] { 101, 104 }) app.Store.SetFlags(app.Store.Vehicles.Single(v => v.Id == id), 0, "admin", 0, "", DateTime.Now);
        }
    }

    /// <summary>
    /// Switches the main page to the vehicle list tab and waits until every row has its group name.
    /// Without that wait, the group-name assertions and group filters could race the load.
    /// </summary>
    private ListVehicleViewModel VehicleList(MainPage main)
    {
        main.CurrentPage = main.Children.OfType<ListVehiclePage>().Single();
        var list = ((ListVehiclePage)main.CurrentPage).ViewModel;
        AppFixture.WaitFor(() => list.ListVehicles.Count > 1 && list.ListVehicles.All(v => !string.IsNullOrEmpty(v.VehicleGroupName)), "the vehicle list");
        return list;
    }

    [UiFact]
    public void VehicleListShowsStatusesAndIsSearchedFilteredAndSorted()
    {
        var main = app.SignIn();
        var list = VehicleList(main);
        // All eight vehicles are listed in ascending private-code order, and the status counts add
        // up to eight. The first row has plate 29C-12345 in the group Xe tải.
        Assert.Equal(8, list.ListVehicles.Count);
        Assert.Equal(list.ListVehicles.Select(v => v.PrivateCode).Order(), list.ListVehicles.Select(v => v.PrivateCode));
        Assert.Equal(8, list.ListStatus.Sum(s => s.CountStatus));
        Assert.Equal("29C-12345", list.ListVehicles[0].VehiclePlate);
        Assert.Equal("Xe tải", list.ListVehicles[0].VehicleGroupName);

        // The renew button of an overdue vehicle's row offers the call to the hotline.
        SylaLor.Host.HostPhoneDialer.Dialled.Clear();
        PelleNix.Core.Widgets.IconButton renew = null;
        // The button is found by walking the page's descendants for an IconButton with the renew
        // label and a bound command. The wait retries until the rows are rendered.
        AppFixture.WaitFor(() => (renew = AppFixture.Descendants(main.CurrentPage).OfType<PelleNix.Core.Widgets.IconButton>()
            .FirstOrDefault(b => b.LabelText == LocalizationResourceManager.Current["COMMON_LABEL_RENEW_SERVICE"] && b.IconPressCommand != null)) != null, "the fee rows' buttons");
        renew.IconPressCommand.Execute(null);
        AppFixture.WaitFor(() => SylaLor.Host.HostPhoneDialer.Dialled.Contains("19006464"), "the hotline call");

        // Changing the sort reverses the order and puts XE08 first. The reversed order stays in
        // force through the group filter at the end.
        list.ChangeSortCommand.Execute(null);
        Assert.Equal("XE08", list.ListVehicles[0].PrivateCode);

        // The search "xe0" matches all eight vehicles, "12456" matches only XE02 and "99999"
        // matches none. Empty text then restores the full list.
        list.SearchVehicleCommand.Execute(new TextChangedEventArgs("", "xe0"));
        Assert.Equal(8, list.ListVehicles.Count);
        list.SearchVehicleCommand.Execute(new TextChangedEventArgs("", "12456"));
        Assert.Equal(new[] { "XE02" }, list.ListVehicles.Select(v => v.PrivateCode));
        list.SearchVehicleCommand.Execute(new TextChangedEventArgs("", "99999"));
        Assert.Empty(list.ListVehicles);
        list.SearchVehicleCommand.Execute(new TextChangedEventArgs("", ""));

        // Tapping a status that has vehicles shows only those vehicles. Tapping the same status
        // again clears that filter.
        var status = list.ListStatus.First(s => s.CountStatus > 0);
        list.SelectStatusVehicleCommand.Execute(new ItemTappedEventArgs(status));
        Assert.Equal(status.CountStatus, list.ListVehicles.Count);
        Assert.All(list.ListVehicles, v => Assert.Equal(status.Type, v.Status));
        list.SelectStatusVehicleCommand.Execute(new ItemTappedEventArgs(status));

        list.SelectVehicleGroupLookupCommand.Execute(null);
        var groups = app.WaitForPage<VehicleGroupLookUpPage>().ViewModel;
        AppFixture.WaitFor(() => groups.ListGroups.Count > 1, "the groups");
        // Searching the groups for "khách" leaves one group. Choosing it limits the list to XE08,
        // XE06, XE04 and XE02, still in reversed order.
        groups.SearchGroupCommand.Execute(new TextChangedEventArgs("", "khách"));
        groups.TapListGroupCommand.Execute(new ItemTappedEventArgs(groups.ListGroups.Single()));
        groups.ConfirmCommand.Execute(null);
        AppFixture.WaitFor(() => list.IsShowListVehicleGroup, "the group chosen");
        Assert.Equal(new[] { "XE08", "XE06", "XE04", "XE02" }, list.ListVehicles.Select(v => v.PrivateCode));
    }

    [UiFact]
    public void VehicleDetailOpensFromTheListsVehicleMenuWithItsStatusDeviceAndCameraPackage()
    {
        var list = VehicleList(app.SignIn());
        var vehicle = list.ListVehicles.Single(v => v.PrivateCode == "XE02");
        // Tapping XE02 opens its popup menu, and the menu's detail entry opens the detail page for
        // the same plate.
        list.TapListVehicleCommand.Execute(new ItemTappedEventArgs(vehicle));
        var menu = (ListVehicleInfoViewModel)app.WaitForPage<ListVehicleInfoPopup>().BindingContext;
        Assert.Equal("XE02", menu.CarActive.PrivateCode);
        menu.TapItemMenuCommand.Execute(menu.ListMenu.Single(m => m.MenuKey == "VehicleDetailPage"));

        var detail = app.WaitForPage<VehicleDetailPage>().ViewModel;
        Assert.Equal(vehicle.VehiclePlate, detail.VehicleOnline.VehiclePlate);
        // Status and device info load after the page opens. The status then carries a 17-character
        // VIN and camera device info, and the battery status is not hidden. The camera package
        // plate is the vehicle's plate with "_C" appended.
        AppFixture.WaitFor(() => detail.VehicleDetailStatus != null && detail.VehicleDetailDevice != null, "the detail");
        Assert.Equal(17, detail.VehicleDetailStatus.VehicleHtn.VIN.Length);
        Assert.NotNull(detail.VehicleDetailStatus.CamDeviceInfo);
        Assert.False(detail.IsHiddenBatteryStatus);
        Assert.True(detail.IsShowJalraVan);
        Assert.Equal(vehicle.VehiclePlate + "_C", detail.VehicleDetailCamera.VehiclePlate);

        // Choosing the route entry closes the detail and returns to MainPage.
        detail.SelectedMenuCommand.Execute(detail.MenuItems.Single(m => m.Url == "RoutePage"));
        AppFixture.WaitFor(() => app.Shown is MainPage, "the detail closed for the route tab");
    }

    [UiFact]
    public void VehicleGroupsAreAddedAndAVehicleIsAssignedFromItsMenu()
    {
        // Vehicle 101 starts in group 1 only, and the finally puts it back there.
        var vehicle = app.Store.Vehicles.Single(v => v.Id == 101);
        try
        {
            var list = VehicleList(app.SignIn());
            list.TapListVehicleCommand.Execute(new ItemTappedEventArgs(list.ListVehicles.Single(v => v.PrivateCode == "XE01")));
            var menu = (ListVehicleInfoViewModel)app.WaitForPage<ListVehicleInfoPopup>().BindingContext;
            // The group entry of the vehicle's popup menu opens the group form with one vehicle
            // selected.
            menu.TapItemMenuCommand.Execute(menu.ListAppMenu.Single(m => m.MenuKey == "ChangeVehicleGroupPage"));
            var groups = app.WaitForPage<ChangeVehicleGroupPage>().ViewModel;
            // The form offers the users that load beside the groups.
            var users = typeof(ChangeVehicleGroupViewModel).GetField("ListUserAssigned", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!;
            AppFixture.WaitFor(() => groups.ListVehicleGroup.Count == 3 && users.GetValue(groups) is List<UserVehicleGroupResponse> { Count: > 0 }, "the company's groups and users");
            Assert.Equal(1, groups.ListSelectedVehicleCount);
            // Child groups are listed with a " ---- " prefix, and "Xe tải lạnh" is the third
            // entry.
            Assert.Equal(" ---- Xe tải lạnh", groups.ListVehicleGroup[2].Name);

            groups.AddVehicleGroupCommand.Execute(null);
            var form = app.WaitForPage<ModifyVehicleGroupPage>().ViewModel;
            // Saving a new group without a name fails with the group placeholder message.
            form.SaveCommand.Execute(null);
            Assert.Equal(LocalizationResourceManager.Current["ASSIGNVEHICLEGROUP_PLACEHOLDER_VEHICLEGROUP"], AppFixture.Message);
            // Naming it "Xe ben" under "Xe khách" adds a fourth entry, shown second with the child
            // prefix. The store records group 2 as its parent.
            form.SelectedName = "Xe ben";
            form.SelectedParentVehicleGroup = form.ListVehicleGroup.Single(g => g.Value == "Xe khách");
            form.SaveCommand.Execute(null);
            AppFixture.WaitFor(() => groups.ListVehicleGroup.Count == 4, "the new group");
            Assert.Equal(" ---- Xe ben", groups.ListVehicleGroup[1].Name);
            Assert.Contains(app.Store.Groups, g => g.Name == "Xe ben" && app.Store.GroupParents[g.Id] == 2);

            // Assigning with no group checked fails with the select-group message. After the first
            // entry is checked and the dialog agreed, XE01 shows both group names and its ids
            // become 1 and 2.
            groups.SelectListVehicleGroupCommand.Execute(null);
            Assert.Equal(LocalizationResourceManager.Current["ASSIGNVEHICLEGROUP_MESSAGE_SELECTE_VEHICLEGROUP"], AppFixture.Message);
            groups.CheckListVehicleGroupCommand.Execute(new ItemTappedEventArgs(groups.ListVehicleGroup[0]));
            groups.SelectListVehicleGroupCommand.Execute(null);
            ((ConfirmPageViewModel)app.WaitForPage<ConfirmPage>().BindingContext).AgreeCommand.Execute(null);
            AppFixture.WaitFor(() => list.ListVehicles.Single(v => v.PrivateCode == "XE01").VehicleGroupName == "Xe tải, Xe khách", "the vehicle in its new group");
            Assert.Equal(new[] { 1, 2 }, vehicle.GroupIds);
        }
        finally
        {
            vehicle.GroupIds.Clear();
            vehicle.GroupIds.Add(1);
            // ToList copies the matches first, because removing from Groups while enumerating it
            // would throw. Each removed group's parent and user entries are dropped too.
            foreach (var group in app.Store.Groups.Where(g => g.Name == "Xe ben").ToList())
            {
                app.Store.Groups.Remove(group);
                app.Store.GroupParents.Remove(group.Id);
                app.Store.GroupUsers.Remove(group.Id);
            }
        }
    }

    [UiFact]
    public void LiveMapShowsTheVehiclesMovesThemAndOpensTheirPopup()
    {
        var main = app.SignIn();
        // Switches to the live-map tab and waits for its pins.
        main.CurrentPage = main.Children.OfType<OnlinePage>().Single();
        var online = ((OnlinePage)main.CurrentPage).ViewModel;
        AppFixture.WaitFor(() => online.Pins.Count > 1, "the vehicles on the map");
        // Only vehicles with both of the two lowest flag bits clear get a pin, so the hidden XE08
        // has none.
        Assert.Equal(SessionStorage.ListVehicleOnline.Count(v => (v.Flags & 3) == 0), online.Pins.Count);
        Assert.DoesNotContain(online.Pins, p => p.Label == "XE08");

        var vehicle = SessionStorage.ListVehicleOnline.Single(v => v.PrivateCode == "XE03");
        // A position message for XE03 is pushed as JSON through the server's hub context, to that
        // vehicle's hub group, under ReceiveSendCar. Wait blocks until the send completes, and the
        // pin then moves to latitude 21.5.
        var moved = new VehicleOnlineMessage { VehicleId = vehicle.VehicleId, VehicleTime = DateTime.Now.AddMinutes(1), GPSTime = DateTime.Now.AddMinutes(1), Lat = 21.5f, Lng = 105.5f, Velocity = 66, State = 1 };
        app.ServerServices.GetRequiredService<IHubContext<VehicleOnlineHub>>().Clients.Group(VehicleOnlineHub.VehicleGroup(vehicle.VehicleId.ToString()))
            .SendAsync("ReceiveSendCar", JsonSerializer.Serialize(moved)).Wait();
        var pin = online.Pins.Single(p => p.Label == "XE03");
        AppFixture.WaitFor(() => pin.Position.Latitude == 21.5, "the vehicle's live position");

        // Once the portrait map content is shown, the pin click is raised on the map's dispatcher.
        // This opens the info popup for XE03 with a velocity of 66.
        AppFixture.WaitFor(() => ((OnlinePage)main.CurrentPage).PageContent is OnlinePortrait, "the map");
        var map = (PelleNix.GoogleMaps.Map)((OnlinePortrait)((OnlinePage)main.CurrentPage).PageContent).Content;
        map.Dispatcher.Dispatch(() => map.SendPinClicked(pin));
        var popup = (VehicleOnlineInfoViewModel)app.WaitForPage<VehicleOnlineInfoPopup>().BindingContext;
        Assert.Equal("XE03", popup.CarActive.PrivateCode);
        Assert.Equal(66, popup.CarActive.Velocity);
        // The address is awaited until it is neither empty nor the determining text. The popup's
        // detail entry then opens the detail for the same plate.
        AppFixture.WaitFor(() => !string.IsNullOrEmpty(popup.CurrentAddress) && popup.CurrentAddress != LocalizationResourceManager.Current["ONLINE_LABEL_DETERMINING"], "the vehicle's address");
        popup.TapItemMenuCommand.Execute(popup.ListMenu.Single(m => m.MenuKey == "VehicleDetailPage"));
        Assert.Equal(vehicle.VehiclePlate, app.WaitForPage<VehicleDetailPage>().ViewModel.VehicleOnline.VehiclePlate);
    }
}
