/*
 * Tests vehicle alerts (opened from the alert list or from a tapped push notice) and passenger
 * alerts through their list, detail and handling popups, checking both the view models and the
 * fixture store. Keep takes a snapshot of each alert's status and handling fields and returns an
 * action that writes them back. Each test runs that action in finally after CloseAll, so the
 * shared store's alerts look the same to later tests.
 */
using CommunityToolkit.Mvvm.Messaging;
using PelleNix.Core.ViewModels;
using PelleNix.Core.Views;
using PelleNix.Localization;
using SylaLor.Core.Events;
using SylaLor.Core.Features;
using SylaLor.Core.Interfaces;
using SylaLor.Entities.Enums;
using SylaLor.Server;
using ItemTappedEventArgs = Syncfusion.Maui.ListView.ItemTappedEventArgs;

namespace SylaLor.Tests.Jobs;

/// <summary>
/// Vehicle alerts (detail and handling, from the list or a tapped notice) and passenger alerts (list, detail, handling).
/// </summary>
[Collection("App")]
public class AlertJobTests(AppFixture app)
{
    private HomeViewModel Home(MainPage main)
    {
        // The Home page is the main page's first child. Its menu loads after sign-in, so the
        // helper waits for at least one item.
        var home = ((HomePage)main.Children[0]).ViewModel;
        AppFixture.WaitFor(() => home.ListAppMenu.Count > 0, "the Home menu");
        return home;
    }

    /// <summary>
    /// Saves the alerts' state and puts it back after the test.
    /// </summary>
    private Action Keep()
    {
        // Only the status and the three handling fields are saved, and only for the alerts present
        // at this call.
        var saved = app.Store.Alerts.Select(a => (a, a.Status, a.ProcessContent, a.ProcessUser, a.ProcessTime)).ToList();
        return () => saved.ForEach(s => (s.a.Status, s.a.ProcessContent, s.a.ProcessUser, s.a.ProcessTime) = (s.Status, s.ProcessContent, s.ProcessUser, s.ProcessTime));
    }

    [UiFact]
    public void AlertDetailOpensFromTheListAndTheAlertIsHandledWithANote()
    {
        var restore = Keep();
        try
        {
            Home(app.SignIn()).PushToAlertPageCommand.Execute(null);
            var list = app.WaitForPage<AlertOnlinePage>().ViewModel;
            AppFixture.WaitFor(() => list.ListAlert.Count > 1, "the alerts");

            // A handled alert shows its handling and no process button.
            var handled = app.Store.Alerts.Single(a => a.Id == list.ListAlert[1].Id);
            (handled.Status, handled.ProcessContent, handled.ProcessUser) = (2, "Đã liên hệ lái xe", "admin");
            list.TapAlertCommand.Execute(new ItemTappedEventArgs(list.ListAlert[1]));
            var detail = app.WaitForPage<AlertDetailPage>().ViewModel;
            AppFixture.WaitFor(() => detail.Alert?.Id == handled.Id, "the handled alert");
            Assert.Equal((handled.ProcessContent, false), (detail.Alert.ProccessContent, detail.IsShowProcess));
            // The detail is a modal page, so it is popped as a modal without animation.
            AppFixture.Await(app.Shown.Navigation.PopModalAsync(false));
            app.WaitForPage<AlertOnlinePage>();

            var alert = list.ListAlert[0];
            // Status 0 makes the alert new, and opening its detail is expected to mark it 1 in the
            // store.
            app.Store.Alerts.Single(a => a.Id == alert.Id).Status = 0;
            list.TapAlertCommand.Execute(new ItemTappedEventArgs(alert));
            detail = app.WaitForPage<AlertDetailPage>().ViewModel;
            AppFixture.WaitFor(() => detail.Alert?.Id == alert.Id && detail.IsShowProcess, "the new alert");
            Assert.Equal((alert.PrivateCode, alert.Content, true), (detail.Alert.PrivateCode, detail.Alert.Content, detail.IsShowProcess));
            Assert.Equal(1, app.Store.Alerts.Single(a => a.Id == alert.Id).Status);

            detail.ProcessCommand.Execute(null);
            var handling = (AlertHandlingViewModel)app.WaitForPage<AlertHandlingPopup>().BindingContext;
            // Saving without a note shows a message and saves nothing.
            handling.SaveCommand.Execute(null);
            Assert.Equal(LocalizationResourceManager.Current["ALERT_MESSAGE_INPUT_NOTE"], AppFixture.Message);

            handling.StatusAlertModelRequest.ProccessContent = "Đã gọi lái xe";
            handling.SaveCommand.Execute(null);
            // A saved handling sets status 2, hides the process button and stays on the detail
            // page.
            AppFixture.WaitFor(() => detail.Alert.Status == 2 && !detail.IsShowProcess, "the handled alert");
            Assert.IsType<AlertDetailPage>(app.Shown);
            AppFixture.WaitFor(() => AppFixture.Message == LocalizationResourceManager.Current["ALERT_MESSAGE_PROCESS_SUCCESS"], "the processed message");
            Assert.Equal(("Đã gọi lái xe", "admin"), (detail.Alert.ProccessContent, detail.Alert.ProccessUser));
        }
        finally
        {
            app.CloseAll();
            restore();
        }
    }

    [UiFact]
    public void TappedAlertNoticeOpensTheAlert()
    {
        var restore = Keep();
        try
        {
            app.SignIn();
            // Takes the newest vehicle alert of company 1 and makes it new again.
            var alert = app.Store.Alerts.Where(a => a.CompanyId == 1 && !a.IsPassenger).OrderByDescending(a => a.StartTime).First();
            alert.Status = 0;
            var settings = app.Resolve<IGpsSettingsService>();
            // The notice's type and alert ID are put into the settings service first; the message
            // sent after that makes the app open that alert.
            settings.ReceivedNotificationType = ((int)NotificationTypeEnum.Alert).ToString();
            settings.ReceivedNotificationValue = alert.Id.ToString();
            WeakReferenceMessenger.Default.Send(new FireBaseCloudMessageEvent(true));
            var detail = app.WaitForPage<AlertDetailPage>().ViewModel;
            AppFixture.WaitFor(() => detail.Alert?.Id == alert.Id, "the tapped alert");
            // Opening from the notice also marks the alert read (status 1), as opening from the
            // list does.
            Assert.Equal((alert.Content, true, 1), (detail.Alert.Content, detail.IsShowProcess, alert.Status));
        }
        finally
        {
            app.CloseAll();
            restore();
        }
    }

    [UiFact]
    public void PassengerAlertsAreListedReadAndHandled()
    {
        var restore = Keep();
        try
        {
            // The two newest are unread.
            app.Store.Alerts.Where(a => a.IsPassenger && a.CompanyId == 1).OrderByDescending(a => a.StartTime).Take(2).ToList().ForEach(a => a.Status = 0);
            var home = Home(app.SignIn());
            home.TapItemMenuCommand.Execute(home.ListAppMenu.Single(m => m.MenuKey == "AlertPassengerPage"));
            var list = app.WaitForPage<AlertPassengerPage>().ViewModel;
            AppFixture.WaitFor(() => list.ListAlert.Count > 1, "the passenger alerts");
            // The list is expected to show the 20 newest passenger alerts of company 1, newest
            // first.
            var expected = app.Store.Alerts.Where(a => a.IsPassenger && a.CompanyId == 1).OrderByDescending(a => a.StartTime).Take(20).Select(a => a.Id);
            Assert.Equal(expected, list.ListAlert.Select(a => a.Id));

            var alert = list.ListAlert[0];
            list.TapAlertCommand.Execute(new ItemTappedEventArgs(alert));
            var detail = app.WaitForPage<AlertPassengerDetailPage>().ViewModel;
            AppFixture.WaitFor(() => detail.Alert?.Id == alert.Id && detail.IsShowProcess, "the passenger alert");
            Assert.Equal((alert.Content, true), (detail.Alert.Content, detail.IsShowProcess));

            detail.ProcessCommand.Execute(null);
            var handling = (AlertPassengerHandlingViewModel)app.WaitForPage<AlertPassengerHandlingPopup>().BindingContext;
            handling.StatusAlertModelRequest.ProccessContent = "Đã kiểm tra xe";
            handling.SaveCommand.Execute(null);
            AppFixture.WaitFor(() => detail.Alert.Status == 2 && !detail.IsShowProcess, "the handled passenger alert");
            Assert.Equal("Đã kiểm tra xe", app.Store.Alerts.Single(a => a.Id == alert.Id).ProcessContent);

            // Back on the list: every alert left unread is read at once.
            AppFixture.Await(app.Shown.Navigation.PopAsync(false));
            // The list reloads the handled status when it is shown again.
            AppFixture.WaitFor(() => list.ListAlert.Single(a => a.Id == alert.Id).Status == 2, "the list read again");
            // Read-all asks for confirmation first; once agreed, no passenger alert of company 1
            // is left at status 0, in the list or in the store.
            list.ReadAllCommand.Execute(null);
            ((ConfirmPageViewModel)app.WaitForPage<ConfirmPage>().BindingContext).AgreeCommand.Execute(null);
            AppFixture.WaitFor(() => list.ListAlert.All(a => a.Status > 0), "every passenger alert read");
            Assert.DoesNotContain(app.Store.Alerts, a => a.IsPassenger && a.CompanyId == 1 && a.Status == 0);
        }
        finally
        {
            app.CloseAll();
            restore();
        }
    }
}
