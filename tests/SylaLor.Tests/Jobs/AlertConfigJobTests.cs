/*
 * Drives the three-step alert subscription (alert types, then vehicles, then receive time) from
 * the account tab. It checks each step's guard message and the search filter on the first step,
 * then the record added to the store's AlertConfigs. Whatever is added past the count taken at the
 * start is removed again in finally.
 */
using PelleNix.Localization;
using SylaLor.Core.Features;
using SylaLor.Core.Interfaces;
using SylaLor.Core.Widgets;
using SylaLor.Entities.Constant;
using SylaLor.Server;
using ValmeRo.Core.ViewModels;
using ItemTappedEventArgs = Syncfusion.Maui.ListView.ItemTappedEventArgs;

namespace SylaLor.Tests.Jobs;

/// <summary>
/// The alert settings from the account tab: the alert types, the vehicles and the receive
/// time of a subscription.
/// </summary>
[Collection("App")]
public class AlertConfigJobTests(AppFixture app)
{
    [UiFact]
    public void SubscriptionIsBuiltFromTypesVehiclesAndTimeAndSaved()
    {
        var main = app.SignIn();
        AppFixture.Await(app.Resolve<INavigateMenuService>().OnTapMenu("AccountPage", null));
        var account = ((AccountPage)main.Children.Single(c => c is AccountPage)).ViewModel;
        // The count before the test marks where new subscriptions start, for the check and for the
        // clean-up.
        var before = app.Store.AlertConfigs.Count;
        try
        {
            account.PushToSettingReceiveAlertCommand.Execute(null);
            var types = app.WaitForPage<AlertConfigPage>().ViewModel;
            AppFixture.WaitFor(() => types.ListAlertType.Count > 2, "the alert types");
            // The types shown are company 1's types from the store, sorted by name.
            Assert.Equal(app.Store.CompanyAlertTypes(1).Select(t => t.Name).Order(), types.ListAlertType.Select(t => t.Name));

            // Typing in the search box lists the types whose name holds the text; clearing lists all.
            var search = AppFixture.Descendants(app.Shown).OfType<SearchEntry>().Single();
            var all = types.ListAlertType.Count;
            // The expected count is taken from the full list before typing. Checking found < all
            // makes sure the filter really narrowed the list.
            var found = types.ListAlertType.Count(t => t.Name.Contains("máy"));
            search.Text = "máy";
            AppFixture.WaitFor(() => types.ListAlertType.Count == found && found < all, "the types found");
            search.Text = "";
            AppFixture.WaitFor(() => types.ListAlertType.Count == all, "every type");

            types.PushAlertVehicleCommand.Execute(null);
            // With no type selected, the next step shows a message and does not open.
            Assert.Equal(LocalizationResourceManager.Current["ALERTCONFIG_MESSAGE_SELECT_ALERTTYPE"], AppFixture.Message);
            var chosen = types.ListAlertType.Take(2).ToList();
            chosen.ForEach(t => types.SelectAlertTypeCommand.Execute(new ItemTappedEventArgs(t)));
            types.PushAlertVehicleCommand.Execute(null);

            var vehicles = app.WaitForPage<AlertVehiclePage>().ViewModel;
            // Closing the vehicle page goes back to the types. Pushing again opens a new vehicle
            // page, so its view model is read again.
            vehicles.ClosePageCommand.Execute(null);
            app.WaitForPage<AlertConfigPage>();
            types.PushAlertVehicleCommand.Execute(null);
            vehicles = app.WaitForPage<AlertVehiclePage>().ViewModel;
            // The vehicles offered are the session's online vehicles.
            Assert.Equal(SessionStorage.ListVehicleOnline.Count, vehicles.ListAlertVehicle.Count);
            vehicles.PushAlertTimeCommand.Execute(null);
            Assert.Equal(LocalizationResourceManager.Current["COMMON_MESSAGE_SELECTVEHICLE"], AppFixture.Message);
            // The first and third vehicles are selected; the saved VehicleIds keep that order.
            vehicles.ListAlertVehicle[0].IsSelected = vehicles.ListAlertVehicle[2].IsSelected = true;
            vehicles.PushAlertTimeCommand.Execute(null);

            var time = app.WaitForPage<AlertTimePage>().ViewModel;
            time.IsAllDay = false;
            // A start time equal to the end time is refused, and 17:30 is then accepted.
            time.FromTime = time.ToTime = new TimeSpan(8, 0, 0);
            time.SaveCommand.Execute(null);
            Assert.Equal(LocalizationResourceManager.Current["ALERTCONFIG_MESSAGE_TIME_INVALID"], AppFixture.Message);
            time.ToTime = new TimeSpan(17, 30, 0);
            time.SaveCommand.Execute(null);

            AppFixture.WaitFor(() => app.Store.AlertConfigs.Count == before + 1, "the saved subscription");
            var saved = app.Store.AlertConfigs.Last();
            // Types and vehicles are saved as comma-joined IDs in the order they were chosen; the
            // time is saved as "HH:mm-HH:mm".
            Assert.Equal(string.Join(",", chosen.Select(t => t.FK_AlertTypeID)), saved.AlertTypeIds);
            Assert.Equal($"{vehicles.ListAlertVehicle[0].VehicleId},{vehicles.ListAlertVehicle[2].VehicleId}", saved.VehicleIds);
            Assert.Equal("08:00-17:30", saved.ReceiveTimes);
            // A successful save closes the settings back to the main page before the message is
            // shown.
            AppFixture.WaitFor(() => app.Shown is MainPage, "the alert settings closed");
            AppFixture.WaitFor(() => AppFixture.Message == LocalizationResourceManager.Current["ALERTCONFIG_MESSAGE_SAVE_SUCCESS"], "the saved message");
        }
        finally
        {
            app.CloseAll();
            // Removes every subscription added after the starting count, even if the test stopped
            // part-way.
            app.Store.AlertConfigs.RemoveRange(before, app.Store.AlertConfigs.Count - before);
        }
    }
}
