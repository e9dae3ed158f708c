/*
 * Starts the app, signs in and checks the main shell: start-up popups, the live hubs, the Home
 * menu, the header buttons and the screens they lead to. Home waits until the menu is loaded, Tap
 * finds a menu item by key in that loaded list, and Confirm answers a ConfirmPage found as the
 * shown page. Tests that inspect start-up popups sign in with closeStartUp false and call CloseAll
 * afterwards. Tests that change the store or device settings put them back, so the shared "App"
 * collection stays consistent for the tests that follow.
 */
using System.Text.Json;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Maui.Controls;
using Mopups.Services;
using PelleNix.Core.ViewModels;
using PelleNix.Core.Views;
using PelleNix.Localization;
using SylaLor.Core.Features;
using SylaLor.Core.Interfaces;
using SylaLor.Entities.Constant;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Host;
using SylaLor.Server;
using ItemTappedEventArgs = Syncfusion.Maui.ListView.ItemTappedEventArgs;

namespace SylaLor.Tests.Jobs;

/// <summary>
/// The main tabs after sign-in, their start-up and header, the Home
/// menu and the screens it opens, from the app's start against the tracking server's stand-in.
/// </summary>
[Collection("App")]
public class MainShellJobTests(AppFixture app)
{
    private HomeViewModel Home(MainPage main)
    {
        // Children[0] of the main tabs is the Home page.
        var home = ((HomePage)main.Children[0]).ViewModel;
        AppFixture.WaitFor(() => home.ListAppMenu.Count > 0, "the Home menu");
        return home;
    }

    /// <summary>
    /// Home is called twice, and each call waits for the menu; Single fails if the key is not in
    /// the loaded menu.
    /// </summary>
    private void Tap(MainPage main, string menuKey) =>
        Home(main).TapItemMenuCommand.Execute(Home(main).ListAppMenu.Single(m => m.MenuKey == menuKey));

    private void Confirm(bool agree)
    {
        // Found with WaitForPage rather than the popup stack, then agreed or dismissed through its
        // view model.
        var dialog = (ConfirmPageViewModel)app.WaitForPage<ConfirmPage>().BindingContext;
        (agree ? dialog.AgreeCommand : dialog.DestroyCommand).Execute(null);
    }

    [UiFact]
    public void UpdatePromptOffersTheNewestVersionAndIsForcedWhenThatVersionMustBeInstalled()
    {
        // The start-up pages are kept open so the update prompt can be inspected.
        app.SignIn(closeStartUp: false);
        var popup = app.StartUpPages.OfType<UpdateAppPopup>().Single();
        var prompt = (UpdateAppViewModel)popup.BindingContext;
        AppFixture.WaitFor(() => prompt.VersionName == "2.4.1", "the version's details");
        // Collects the text of every label and button inside the popup to check what is actually
        // rendered.
        var texts = AppFixture.Descendants(popup).Select(view => (view as Label)?.Text ?? (view as Button)?.Text).ToList();
        Assert.Contains(prompt.NewInThisVersion, texts);
        Assert.Contains(LocalizationResourceManager.Current["UPDATEAPP_BUTTON_UPDATE"], texts);
        Assert.Contains(LocalizationResourceManager.Current["UPDATEAPP_BUTTON_LATER"], texts);
        // An optional update leaves the "later" command enabled.
        Assert.False(prompt.IsMustUpdate);
        Assert.True(prompt.LaterCommand.CanExecute(null));
        prompt.UpdateCommand.Execute(null);
        // Updating opens the app's store page through the launcher.
        AppFixture.WaitFor(() => HostLauncher.Opened.Contains("market://details?id=com.sylalor.dralavo"), "the store page");

        var forced = new MobileAppVersionResponse { Id = Guid.NewGuid(), FK_AppID = 11, OS = "Android", VersionNumber = 42, VersionName = "2.4.2", NewInThisVersion = "Bắt buộc", IsMustUpdate = true };
        // A newer version that must be installed is added to the store.
        app.Store.AppVersions.Add(forced);
        try
        {
            app.SignIn(closeStartUp: false);
            prompt = (UpdateAppViewModel)app.StartUpPages.OfType<UpdateAppPopup>().Single().BindingContext;
            AppFixture.WaitFor(() => prompt.VersionName == "2.4.2", "the forced version");
            // The prompt now shows the forced version, and "later" can no longer run.
            Assert.True(prompt.IsMustUpdate);
            Assert.False(prompt.LaterCommand.CanExecute(null));
        }
        finally
        {
            // The added version is removed in finally so that other sign-ins see the usual prompt
            // again.
            app.Store.AppVersions.Remove(forced);
            app.CloseAll();
        }
    }

    [UiFact]
    public void AfterSignInNoticeShowsUntilReadOnThisDevice()
    {
        // Resetting the stored notice id makes the notice count as unread on this device.
        app.Resolve<IGpsSettingsService>().NoticeIdAfterLogin = 0;
        app.SignIn(closeStartUp: false);
        var popup = app.StartUpPages.OfType<NotificationAfterLoginPopup>().Single();
        var notice = (NotificationAfterLoginViewModel)popup.BindingContext;
        Assert.Equal("Bảo trì hệ thống đêm thứ Bảy", notice.Name);
        Assert.Contains("23:00", notice.Content);
        Assert.True(notice.IsFormContent);

        // Saving closes the popup and stores the notice's id, 2, on the device.
        notice.SaveCacheCommand.Execute(null);
        AppFixture.WaitFor(() => !MopupService.Instance.PopupStack.Contains(popup), "the notice to close");
        Assert.Equal(2, app.Resolve<IGpsSettingsService>().NoticeIdAfterLogin);

        // With the id stored, the next sign-in shows no notice.
        app.SignIn(closeStartUp: false);
        Assert.Empty(app.StartUpPages.OfType<NotificationAfterLoginPopup>());
        app.CloseAll();
    }

    [UiFact]
    public void MainTabsRunTheStartUpChecksFollowTheLiveHubAndLogOutWhenTheServerAsks()
    {
        var settings = app.Resolve<IGpsSettingsService>();
        // Clearing both last-seen dates makes the feedback and hidden-vehicle checks show their
        // pages at start-up.
        settings.LastSeenWarningIssueFeedBack = string.Empty;
        settings.LastSeenWarningHideVehicleDebtDate = string.Empty;
        var main = app.SignIn(closeStartUp: false);
        Assert.Contains(app.StartUpPages, p => p is NotifyUserUnansweredFeedbackPopup);
        Assert.Contains(app.StartUpPages, p => p is VehicleHideListPage);
        // The feedback check records today's date in yyyy/MM/dd form.
        Assert.Equal(DateTime.Now.ToString("yyyy/MM/dd"), settings.LastSeenWarningIssueFeedBack);
        app.CloseAll();
        // Only the two tabs of interest are kept, and their order must be Home and then Account.
        Assert.Equal(new[] { "HomePage", "AccountPage" }, main.Children.Select(c => c.GetType().Name).Where(n => n is "HomePage" or "AccountPage"));

        // A vehicle whose MessageId is 0 and that reported within the last 30 minutes.
        var vehicle = SessionStorage.ListVehicleOnline.First(v => v.MessageId == 0 && v.VehicleTime > DateTime.Now.AddMinutes(-30));
        // The message moves the vehicle to a later time with velocity 77, so the update is visible
        // on the shared vehicle object.
        var moved = new VehicleOnlineMessage { VehicleId = vehicle.VehicleId, VehicleTime = DateTime.Now.AddMinutes(1), GPSTime = DateTime.Now.AddMinutes(1), Lat = 21.5f, Lng = 105.5f, Velocity = 77, State = 1 };
        // Sent to the vehicle's group on the server hub as a JSON string, the way the app receives
        // live positions.
        app.ServerServices.GetRequiredService<IHubContext<VehicleOnlineHub>>().Clients.Group(VehicleOnlineHub.VehicleGroup(vehicle.VehicleId.ToString()))
            .SendAsync("ReceiveSendCar", JsonSerializer.Serialize(moved)).Wait();
        AppFixture.WaitFor(() => vehicle.Velocity == 77, "the vehicle's live position");

        // The server pushes a logout to the signed-in user's group.
        app.ServerServices.GetRequiredService<IHubContext<CenterHub>>().Clients.Group(CenterHub.UserGroup(SessionStorage.User.UserId.ToString()))
            .SendAsync("PushLogoutToUser", "changed").Wait();
        var sheet = (ActionSheetPageViewModel)app.WaitForPage<ActionSheetPage>().BindingContext;
        // Exactly one action sheet is open.
        Assert.Single(MopupService.Instance.PopupStack.OfType<ActionSheetPage>());
        // Choosing to sign in again signs out and clears the saved password.
        sheet.ButtonTapCommand.Execute(LocalizationResourceManager.Current["MAINPAGE_MESSAGE_RELOGIN"]);
        app.WaitForSignedOut();
        Assert.Equal(string.Empty, settings.Password);
    }

    [UiFact]
    public void HeaderButtonsOpenNoticesAlertsSosAndTheMenuSearchAndCallTheHotline()
    {
        var home = Home(app.SignIn());
        // CloseAll runs after each button, so every screen opens from Home alone.
        home.PushToNoticePageCommand.Execute(null);
        app.WaitForPage<NotificationPage>();
        app.CloseAll();
        home.PushToAlertPageCommand.Execute(null);
        app.WaitForPage<AlertOnlinePage>();
        app.CloseAll();
        home.PushSOSPageCommand.Execute(null);
        app.WaitForPage<SOSPage>();
        app.CloseAll();
        home.PushToMenuLookupPageCommand.Execute(null);
        app.WaitForPage<MenuLookupPage>();
        app.CloseAll();

        // This app's type calls the hotline instead of opening the support screen.
        home.PushSupportPageCommand.Execute(null);
        AppFixture.WaitFor(() => HostPhoneDialer.Dialled.Contains("19006464"), "the hotline call");
    }

    [UiFact]
    public void HomeGridShowsTheMenuByGroupAndOpensTheTappedFeature()
    {
        var main = app.SignIn();
        var home = Home(main);
        // The menu holds items under each of these three parent ids, and OnlinePage is a
        // favourite.
        Assert.All(new[] { 2022, 2023, 1003 }, group => Assert.Contains(home.ListAppMenu, m => m.MenuItemParentID == group));
        Assert.Contains(home.ListAppMenu, m => m.MenuKey == "OnlinePage" && m.IsFavorited);

        Tap(main, "HelperPage");
        app.WaitForPage<HelperPage>();
        app.CloseAll();
        // The menu key differs from the page it opens: it leads to VehicleFeePage.
        Tap(main, "VehicleDebtMoneyPage");
        app.WaitForPage<VehicleFeePage>();
    }

    [UiFact]
    public void MenuSearchFindsFeaturesByNameWithoutAccentsAndOpensTheChosenOne()
    {
        Home(app.SignIn()).PushToMenuLookupPageCommand.Execute(null);
        var lookup = app.WaitForPage<MenuLookupPage>().ViewModel;
        // With no search text, the lookup lists the whole session menu.
        Assert.Equal(SessionStorage.ListAppMenu.Count, lookup.MenuItems.Count);

        // The search text has no accents, yet it still finds the four features whose names match.
        lookup.SearchCommand.Execute(new TextChangedEventArgs("", "nhien lieu"));
        AppFixture.WaitFor(() => lookup.MenuItems.Count == 4, "the fuel features");
        lookup.SearchCommand.Execute(new TextChangedEventArgs("", "khong co"));
        AppFixture.WaitFor(() => lookup.MenuItems.Count == 0, "no match");
        lookup.SearchCommand.Execute(new TextChangedEventArgs("", "huong dan"));
        AppFixture.WaitFor(() => lookup.MenuItems.Count == 1, "the user guide");

        // Choosing the single match opens the user guide.
        lookup.SelectMenuCommand.Execute(new ItemTappedEventArgs(lookup.MenuItems[0]));
        app.WaitForPage<HelperPage>();
    }

    [UiFact]
    public void FavouritesAreChosenUpToTheLimitSavedAndShownOnHome()
    {
        var main = app.SignIn();
        Tap(main, "FavoritesConfigurationsPage");
        var favourites = app.WaitForPage<FavoritesConfigurationsPage>().ViewModel;
        // OnlinePage is a favourite that cannot be turned off.
        Assert.True(favourites.MenuItemSource.Single(m => m.MenuKey == "OnlinePage").IsDisable);

        // Captured before selecting, so the loop and the later pick both draw from items that
        // started unselected.
        var free = favourites.MenuItemSource.Where(m => !m.IsFavorited).ToList();
        // Selects just enough items to reach MaxMenuCount favourites.
        foreach (var item in free.Take(favourites.MaxMenuCount - favourites.MenuItemSource.Count(m => m.IsFavorited)))
        {
            favourites.SelectMenuCommand.Execute(new ItemTappedEventArgs(item));
        }
        var over = free.First(m => !m.IsFavorited);
        // One more selection past the limit is refused with a message.
        favourites.SelectMenuCommand.Execute(new ItemTappedEventArgs(over));
        Assert.False(over.IsFavorited);
        Assert.Equal(LocalizationResourceManager.Current["FAVORITE_CONFIG_MESSAGE_MAX_FAV_MENU"], AppFixture.Message);

        // Unselecting one item that can be changed leaves MaxMenuCount - 1 to save.
        var chosen = favourites.MenuItemSource.First(m => m.IsFavorited && !m.IsDisable);
        favourites.SelectMenuCommand.Execute(new ItemTappedEventArgs(chosen));
        favourites.SaveCommand.Execute(null);
        AppFixture.WaitFor(() => AppFixture.Message == LocalizationResourceManager.Current["FAVORITE_CONFIG_MESSAGE_SAVE_SUCCESS"], "the saved message");
        // The favourites are saved as comma-separated menu ids in the user's "MenuFavorite"
        // setting.
        var saved = app.Store.FindUser("admin").Settings["MenuFavorite"].Split(',').Select(int.Parse).ToList();
        Assert.Equal(favourites.MaxMenuCount - 1, saved.Count);
        Assert.DoesNotContain(chosen.PK_MenuItemID, saved);
        var home = Home(main);
        // Home marks every saved id as a favourite.
        AppFixture.WaitFor(() => saved.All(id => home.ListAppMenu.Single(m => m.PK_MenuItemID == id).IsFavorited), "Home's favourites");
        // Removes the setting so later tests start with the default favourites.
        app.Store.FindUser("admin").Settings.Remove("MenuFavorite");
    }

    [UiFact]
    public void NoticesListOpenMarkReadAndDelete()
    {
        Home(app.SignIn()).PushToNoticePageCommand.Execute(null);
        var notices = app.WaitForPage<NotificationPage>().ViewModel;
        AppFixture.WaitFor(() => notices.ListNotice.Count >= 4, "the notices");
        // The notice whose title contains "phía Nam" is not in this user's list.
        Assert.DoesNotContain(notices.ListNotice, n => n.Title.Contains("phía Nam"));

        var unread = notices.ListNotice.First(n => !n.IsRead);
        // Opening an unread notice shows its HTML content and marks it read in the list.
        notices.TapNoticeCommand.Execute(new ItemTappedEventArgs(unread));
        var detail = app.WaitForPage<NotificationDetailPage>().ViewModel;
        AppFixture.WaitFor(() => detail.Title == unread.Title, "the notice");
        Assert.StartsWith("<p>", detail.Content);
        Assert.True(unread.IsRead);
        // The detail view is modal, so it is popped directly.
        AppFixture.Await(app.App.Windows[0].Page.Navigation.PopModalAsync(false));

        var other = notices.ListNotice.First(n => !n.IsRead);
        // A second unread notice is marked read without opening it.
        notices.UpdateIsReadCommand.Execute(other);
        AppFixture.WaitFor(() => other.IsRead, "the notice marked read");
        var count = notices.ListNotice.Count;
        notices.DeleteNotificationCommand.Execute(other);
        AppFixture.WaitFor(() => notices.ListNotice.Count == count - 1, "the notice deleted");
        // Deleting it takes it off the list and records the deletion in the store.
        Assert.Contains(app.Store.NoticesDeleted, d => d.Notice == other.Id);

        notices.TapNoticeCommand.Execute(new ItemTappedEventArgs(other));
        // Tapping the deleted notice shows the not-found message.
        AppFixture.WaitFor(() => AppFixture.Message == LocalizationResourceManager.Current["NOTIFICATION_MESSAGE_NOTFOUND"], "the gone notice");
        // Clears the recorded deletions so later tests see every notice again.
        app.Store.NoticesDeleted.Clear();
    }

    [UiFact]
    public void UserGuideListsTheTopicsAndOpensTheirLinks()
    {
        Tap(app.SignIn(), "HelperPage");
        var helper = app.WaitForPage<HelperPage>().ViewModel;
        // The guide lists six topics.
        Assert.Equal(6, helper.ListHelper.Count);

        helper.ItemSelectedCommand.Execute(new ItemTappedEventArgs(helper.ListHelper[0]));
        AppFixture.WaitFor(() => HostLauncher.Opened.Contains(helper.ListHelper[0].Link), "the guide's link");
        // The online guide's link is a mobile setting.
        helper.ItemSelectedCommand.Execute(new ItemTappedEventArgs(helper.ListHelper[^1]));
        AppFixture.WaitFor(() => HostLauncher.Opened.Contains(app.Url + "/uploads/guide-online.html"), "the online guide's link");
    }

    [UiFact]
    public void SupportUserSwitchesCompanyAndBack()
    {
        var home = Home(app.SignIn());
        home.SelectCompanyCommand.Execute(null);
        var companies = app.WaitForPage<CompanyPage>().ViewModel;
        // A keyword that matches nothing leaves the list empty once the search is no longer busy.
        companies.SearchKeyword = "zzz";
        companies.SearchCompanyCommand.Execute(null);
        AppFixture.WaitFor(() => !companies.IsBusy, "the search");
        Assert.Empty(companies.ListCompany);

        companies.SearchKeyword = string.Empty;
        companies.SearchCompanyCommand.Execute(null);
        // An empty keyword lists both companies.
        AppFixture.WaitFor(() => companies.ListCompany.Count == 2, "the companies");
        var saigon = companies.ListCompany.Single(c => c.FK_CompanyID == 2);
        companies.TapCompanyCommand.Execute(new ItemTappedEventArgs(saigon));
        // After switching companies, every online vehicle belongs to company 2.
        AppFixture.WaitFor(() => SessionStorage.ListVehicleOnline.Count > 0 && SessionStorage.ListVehicleOnline.All(v => app.Store.Vehicles.Single(d => d.Id == v.VehicleId).CompanyId == 2), "company 2's vehicles");
        Assert.Equal(2, home.CurrentUserGoto.CompanyID);

        home.SelectCompanyCommand.Execute(null);
        companies = app.WaitForPage<CompanyPage>().ViewModel;
        // Reopening the screen shows that a company is selected, which makes exiting it possible.
        Assert.True(companies.IsSelectedCompany);
        companies.ExitCurrentCompanyCommand.Execute(null);
        // Exiting needs confirmation, then clears the current company and reloads the user's own
        // company 1 vehicles.
        Confirm(true);
        AppFixture.WaitFor(() => SessionStorage.CurrentCompany == null && SessionStorage.ListVehicleOnline.All(v => app.Store.Vehicles.Single(d => d.Id == v.VehicleId).CompanyId == 1), "the own company's vehicles");
    }

    [UiFact]
    public void BranchesAndDealersAreListedSearchedAndGuidedTo()
    {
        Tap(app.SignIn(), "BrandCompanyPage");
        var brands = app.WaitForPage<BrandCompanyPage>().ViewModel;
        // Six branches and dealers are listed for this app.
        AppFixture.WaitFor(() => brands.ListBrand?.Count == 6, "this app's branches and dealers");

        // "Đại lý" matches three of them, and "Huế" matches none.
        brands.SearchBrandCommand.Execute(new TextChangedEventArgs("", "Đại lý"));
        AppFixture.WaitFor(() => brands.ListBrand.Count == 3, "the dealers");
        brands.SearchBrandCommand.Execute(new TextChangedEventArgs("", "Huế"));
        AppFixture.WaitFor(() => brands.ListBrand.Count == 0, "no match");

        var hanoi = app.Store.Agencies[0];
        brands.GetDirectionCommand.Execute(hanoi.Id);
        // Directions open a link ending in the first agency's latitude and longitude.
        AppFixture.WaitFor(() => HostLauncher.Opened.Any(l => l.EndsWith($"{hanoi.Lat},{hanoi.Lng}")), "the directions");
    }
}
