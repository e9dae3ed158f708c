/*
 * Checks the screens reached from the Home tab and the start-up popups, each as a signed-in user.
 * Each test gets the Home view model through Home, runs its commands, answers ConfirmPage dialogs
 * through Confirm, and compares the view model with app.Store. Changes to shared state are undone,
 * either in finally blocks or right after the checks, because every test in the collection uses
 * the one app fixture. That shared state includes alert statuses, issue history and reviews,
 * vehicle flags, a user setting and the app type.
 */
using CommunityToolkit.Mvvm.Messaging;
using Mopups.Services;
using PelleNix.Core.Events;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Core.Views;
using PelleNix.Entities;
using PelleNix.Localization;
using SylaLor.Core.Features;
using SylaLor.Core.Interfaces;
using SylaLor.Entities.Constant;
using SylaLor.Entities.Enums;
using SylaLor.Server;
using ItemTappedEventArgs = Syncfusion.Maui.ListView.ItemTappedEventArgs;

namespace SylaLor.Tests.Jobs;

/// <summary>
/// The screens the main tabs open from their header and start-up: the alert list, SOS, the support
/// requests, rating resolved tickets, the fees and the hidden vehicles.
/// </summary>
[Collection("App")]
public class ShellPagesJobTests(AppFixture app)
{
    private HomeViewModel Home(MainPage main)
    {
        var home = ((HomePage)main.Children[0]).ViewModel;
        // Waits for the menu to load, so tests that pick a menu item by key can find it.
        AppFixture.WaitFor(() => home.ListAppMenu.Count > 0, "the Home menu");
        return home;
    }

    private void Confirm(bool agree)
    {
        // Waits for the dialog page, so Confirm must follow the command that raises it. A true
        // agree runs AgreeCommand, and false runs DestroyCommand.
        var dialog = (ConfirmPageViewModel)app.WaitForPage<ConfirmPage>().BindingContext;
        (agree ? dialog.AgreeCommand : dialog.DestroyCommand).Execute(null);
    }

    [UiFact]
    public void AlertListShowsTheCompanysAlertsAndReadsThemAll()
    {
        // Saves each alert's status, so finally can restore them after read-all changes them.
        var statuses = app.Store.Alerts.ToDictionary(a => a, a => a.Status);
        try
        {
            // The newest alert is still unread at any hour (the stand-in leaves most of today's
            // unread, and just after midnight there are none yet).
            app.Store.Alerts.Where(a => a.CompanyId == 1 && !a.IsPassenger).MaxBy(a => a.StartTime).Status = Store.AlertNew;
            Home(app.SignIn()).PushToAlertPageCommand.Execute(null);
            var alerts = app.WaitForPage<AlertOnlinePage>().ViewModel;
            AppFixture.WaitFor(() => alerts.ListAlert.Count > 1, "the alerts");
            // Only alerts of vehicles in the session's online list appear, and at least one has
            // status 0 before reading all.
            Assert.All(alerts.ListAlert, a => Assert.Contains(SessionStorage.ListVehicleOnline, v => v.VehicleId == a.FK_VehicleID));
            Assert.Contains(alerts.ListAlert, a => a.Status == 0);

            alerts.ReadAllCommand.Execute(null);
            Confirm(true);
            // After agreeing, every alert must have a status above 0 and the global alert count
            // must be zero.
            AppFixture.WaitFor(() => alerts.ListAlert.Count > 1 && alerts.ListAlert.All(a => a.Status > 0), "every alert read");
            Assert.Equal(0, GlobalResources.Current.TotalAlert);

            // Nothing is left to read, so no question is asked.
            alerts.ReadAllCommand.Execute(null);
            // The alert page is still the one shown, so no confirm dialog was pushed.
            Assert.IsType<AlertOnlinePage>(app.Shown);
        }
        finally
        {
            foreach (var (alert, status) in statuses) alert.Status = status;
        }
    }

    [UiFact]
    public void SosIsSentForTheChosenVehicleOnlyWhenConfirmed()
    {
        Home(app.SignIn()).PushSOSPageCommand.Execute(null);
        var sos = app.WaitForPage<SOSPage>().ViewModel;
        // The SOS list starts with all online vehicles, and the search text narrows it to one.
        Assert.Equal(SessionStorage.ListVehicleOnline.Count, sos.ListVehicle.Count);
        sos.SearchCommand.Execute(new TextChangedEventArgs("", "XE02"));
        AppFixture.WaitFor(() => sos.ListVehicle.Count == 1, "the vehicle");
        var vehicle = sos.ListVehicle[0];
        var before = app.Store.Alerts.Count;

        sos.SendSOSCommand.Execute(new ItemTappedEventArgs(vehicle));
        // Declining must leave the store's alert count unchanged.
        Confirm(false);
        Assert.Equal(before, app.Store.Alerts.Count);

        sos.SendSOSCommand.Execute(new ItemTappedEventArgs(vehicle));
        Confirm(true);
        AppFixture.WaitFor(() => AppFixture.Message == LocalizationResourceManager.Current["SOS_MESSAGE_SUCCESS", vehicle.PrivateCode], "the sent SOS");
        var sent = app.Store.Alerts.Last();
        // Agreeing adds an alert with the vehicle's id and type 6. It is then removed, so other
        // tests see the original alerts.
        Assert.Equal((vehicle.VehicleId, 6), (sent.VehicleId, sent.TypeId));
        app.Store.Alerts.Remove(sent);
    }

    [UiFact]
    public void SupportScreenListsTheCategoriesAndTheFilteredRequests()
    {
        var home = Home(app.SignIn());
        // The app type is switched to GPS only while the support command runs, and it is restored
        // in finally.
        PelleNix.Core.App.AppType = AppTypeEnum.GPS;
        try
        {
            home.PushSupportPageCommand.Execute(null);
        }
        finally
        {
            PelleNix.Core.App.AppType = (int)MobileAppType.JalsaVexDRALAVO;
        }
        var support = app.WaitForPage<SupportIssuePage>().ViewModel;
        // Waits for at least four categories and exactly four requests, then checks that the
        // requests are newest first.
        AppFixture.WaitFor(() => support.ListSupportCategory.Count >= 4 && support.ListIssue.Count == 4, "the categories and the last 30 days' requests");
        Assert.Contains(support.ListSupportCategory, c => c.Code == "UPGRADE4G");
        Assert.Equal(support.ListIssue.OrderByDescending(i => i.DateRequest), support.ListIssue);

        // The filter page hands back a 90-day range.
        WeakReferenceMessenger.Default.Send(new NavigationParameterEvent(new NavigationParameters
        {
            { "FromDate ", DateTime.Today.AddDays(-90) },
            { "ToDate ", DateTime.Today.AddDays(1) },
            { "VehicleGroups", Array.Empty<int>() },
            { "VehicleGroupFull", new List<SylaLor.Entities.ResponseEntity.VehicleGroupRespone>() },
            { "Vehicle", new SylaLor.Entities.ResponseEntity.Vehicle() },
            { "SupportCategory", new PelleNix.Core.Models.ComboboxModel { Key = "DEVICEERROR" } },
        }));
        // The event sent above, shaped like the filter page's result, must narrow the list to the
        // two DEVICEERROR requests.
        AppFixture.WaitFor(() => support.ListIssue.Count == 2 && support.ListIssue.All(i => i.SupportCategoryCode == "DEVICEERROR"), "the device error requests");
    }

    [UiFact]
    public void RatingReminderOpensTheResolvedTicketsAndSendsTheRatedOnes()
    {
        var admin = app.Store.FindUser("admin");
        var upgrade = app.Store.Issues.Single(i => i.UserId == admin.Id && i.CategoryCode == "UPGRADE4G");
        // Gives admin's upgrade ticket a resolved status an hour ago, so two tickets await rating;
        // finally removes this history entry.
        upgrade.AddStatus(IssueStatusType.Resolved, DateTime.Now.AddHours(-1), "Đã xử lý", null);
        IssueData closed = null;
        try
        {
            // Clearing the last-seen marker lets the reminder appear at sign-in, and closeStartUp:
            // false keeps the start-up pages open to inspect.
            app.Resolve<IGpsSettingsService>().LastSeenWarningIssueFeedBack = string.Empty;
            app.SignIn(closeStartUp: false);
            var reminder = app.StartUpPages.OfType<NotifyUserUnansweredFeedbackPopup>().Single();
            var ask = (NotifyUserUnansweredFeedbackViewModel)reminder.BindingContext;
            Assert.Equal(LocalizationResourceManager.Current["SUPPORT_LABEL_NEED_FEEDBACK", 2], ask.FeedbackPlz);
            ask.ViewUnansweredFeedbackCommand.Execute(null);
            var rating = app.WaitForPage<IssueFeedbackListPage>().ViewModel;
            AppFixture.WaitFor(() => rating.IssueFeedBackModels.Count == 2, "the tickets to rate");

            rating.SendUserReviewCommand.Execute(null);
            Confirm(true);
            // Sending with nothing rated must end in the failure message after confirming.
            AppFixture.WaitFor(() => AppFixture.Message == LocalizationResourceManager.Current["SUPPORT_MESSAGE_ERROR_SEND_REVIEW_FAILED"], "nothing rated");

            var rated = rating.IssueFeedBackModels[0];
            rated.RatingPoint = 4;
            rated.Feedback = "Xử lý nhanh";
            // The other ticket is closed meanwhile: the server refuses its rating, which stays.
            var refused = rating.IssueFeedBackModels[1];
            refused.RatingPoint = 5;
            closed = app.Store.Issues.Single(i => i.Id == refused.FK_IssueID);
            closed.AddStatus(IssueStatusType.Close, DateTime.Now, "Đã đóng", null);
            rating.SendUserReviewCommand.Execute(null);
            Confirm(true);
            // Only the accepted rating leaves the list. The refused item stays as the same object,
            // and the closed ticket gets no review.
            AppFixture.WaitFor(() => rating.IssueFeedBackModels.Count == 1, "the rated ticket sent");
            Assert.Same(refused, rating.IssueFeedBackModels[0]);
            Assert.Null(closed.Review);
            var sent = app.Store.Issues.Single(i => i.Id == rated.FK_IssueID).Review;
            Assert.Equal((4, "Xử lý nhanh"), ((int)sent.Rating, sent.Feedback));
            // The sent review carries 4 and the feedback text; it is cleared here so the store is
            // as it was before.
            app.Store.Issues.Single(i => i.Id == rated.FK_IssueID).Review = null;
        }
        finally
        {
            // Removes the history entry the test added; closed stays null if the test stopped
            // before closing it.
            closed?.History.RemoveAt(closed.History.Count - 1);
            upgrade.History.RemoveAt(upgrade.History.Count - 1);
            app.CloseAll();
        }
    }

    [UiFact]
    public void FeesListTheUnpaidVehiclesByStatusAndEveryVehiclesFee()
    {
        var home = Home(app.SignIn());
        home.TapItemMenuCommand.Execute(home.ListAppMenu.Single(m => m.MenuKey == "VehicleDebtMoneyPage"));
        var fees = app.WaitForPage<VehicleFeePage>().ViewModel;
        // Waits for more than one unpaid vehicle and a longer list of every vehicle's fee.
        AppFixture.WaitFor(() => fees.ListVehicleDebtMoney?.Count > 1 && fees.ListVehicleFee?.Count > fees.ListVehicleDebtMoney.Count, "the fees");
        // Unpaid vehicles carry message id 2, 3, 127 or 128, and the total count matches the list.
        Assert.All(fees.ListVehicleDebtMoney, v => Assert.Contains(v.MessageIdBAP, new[] { 2, 3, 127, 128 }));
        Assert.Equal(fees.TotalCountVehicle, fees.ListVehicleDebtMoney.Count);

        // Choosing a status filters at once, with no search command. Key "128" keeps only id 128,
        // and the fee key "0,1" keeps ids 0 and 1.
        fees.StatusSelected = fees.ListStatus.Single(s => (string)s.Key == "128");
        Assert.All(fees.ListVehicleDebtMoney, v => Assert.Equal(128, v.MessageIdBAP));
        fees.StatusFeeSelected = fees.ListStatusFee.Single(s => (string)s.Key == "0,1");
        Assert.All(fees.ListVehicleFee, v => Assert.Contains(v.MessageIdBAP, new[] { 0, 1 }));

        fees.SearchVehicleFeewithTextCommand.Execute(new TextChangedEventArgs("", "99999"));
        // A plate text matching no vehicle must empty the fee list.
        AppFixture.WaitFor(() => fees.ListVehicleFee.Count == 0, "no such plate");
    }

    [UiFact]
    public void HiddenVehiclesAreListedShownAgainAndExported()
    {
        var repaired = app.Store.Vehicles.Single(v => v.Id == 107);
        // Flags vehicle 107 so that the hidden list holds XE07 and XE08; finally resets its flags
        // to 0.
        app.Store.SetFlags(repaired, 6, "admin", 2, "Xe vào xưởng", DateTime.Now);
        try
        {
            var home = Home(app.SignIn());
            home.TapItemMenuCommand.Execute(home.ListAppMenu.Single(m => m.MenuKey == "VehicleHideListPage"));
            var hidden = app.WaitForPage<VehicleHideListPage>().ViewModel;
            Assert.Equal(new[] { "XE07", "XE08" }, hidden.ListVehicleHide.Select(v => v.PrivateCode));
            Assert.False(hidden.ListVehicleHide[0].IsBGTForward);
            Assert.True(hidden.ListVehicleHide[1].IsBGTForward);

            hidden.ExportToExcelCommand.Execute(null);
            // Takes the newest matching export in the app data folder, since earlier runs may have
            // left others there.
            var file = Directory.GetFiles(FileSystem.AppDataDirectory, "HiddenVehicles_*.xlsx").OrderBy(File.GetLastWriteTime).Last();
            Assert.True(new FileInfo(file).Length > 0);

            // Showing the first vehicle again asks for confirmation, and afterwards the store's
            // flags for 107 are 0.
            hidden.SendRemoveHideCommand.Execute(hidden.ListVehicleHide[0]);
            Confirm(true);
            AppFixture.WaitFor(() => hidden.ListVehicleHide.Count == 1, "the vehicle shown again");
            Assert.Equal(0, app.Store.FlagsOf(107));

            // The toggle stores the admin's setting as "True"; finally removes it.
            hidden.IsHideNotificationDebtVehicle = true;
            AppFixture.WaitFor(() => app.Store.FindUser("admin").Settings.GetValueOrDefault("DisableFeeBAPNotifyForHiddenVehicles") == "True", "the notices turned off");
        }
        finally
        {
            app.Store.SetFlags(repaired, 0, "admin", 0, "", DateTime.Now);
            app.Store.FindUser("admin").Settings.Remove("DisableFeeBAPNotifyForHiddenVehicles");
        }
    }
}
