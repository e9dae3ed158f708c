/*
 * Drives the signed-in app through the support screens by executing view-model commands, then
 * waits on AppFixture for pages, list counts and messages and checks the shared store behind the
 * server. Every test reaches the support list through OpenSupport, which opens it from the Home
 * menu. The tests share the "App" collection fixture and its store. Each test that adds, removes
 * or rates a request undoes that change in a finally block, so fixed counts such as four requests
 * in the default period still hold for the next test. Messages are read from AppFixture.Message
 * right after a command or through a wait.
 */
using CommunityToolkit.Mvvm.Messaging;
using PelleNix.Core.Events;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Core.Views;
using PelleNix.Entities;
using PelleNix.Localization;
using SylaLor.Core.Events;
using SylaLor.Core.Features;
using SylaLor.Core.Interfaces;
using SylaLor.Entities.Constant;
using SylaLor.Entities.Enums;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Host;
using SylaLor.Server;
using ItemTappedEventArgs = Syncfusion.Maui.ListView.ItemTappedEventArgs;

namespace SylaLor.Tests.Jobs;

/// <summary>
/// Following support requests (the filter, a request's detail, cancelling a new one), rating a
/// resolved request from its detail and sending a new request (4G upgrade, driver cards).
/// </summary>
[Collection("App")]
public class SupportJobTests(AppFixture app)
{
    /// <summary>
    /// Signs in, waits for the Home menu and taps its support entry. AppType is switched to GPS
    /// only around the tap and the wait for SupportIssuePage. The finally sets it to the
    /// JalsaVexDRALAVO value even when the menu item is missing or the page never appears, so other
    /// tests keep that app type.
    /// </summary>
    private SupportIssueViewModel OpenSupport()
    {
        var home = ((HomePage)app.SignIn().Children[0]).ViewModel;
        AppFixture.WaitFor(() => home.ListAppMenu.Count > 0, "the Home menu");
        PelleNix.Core.App.AppType = AppTypeEnum.GPS;
        try
        {
            // Single fails the test if the menu has no SupportClientPage entry or has more than
            // one.
            home.TapItemMenuCommand.Execute(home.ListAppMenu.Single(m => m.MenuKey == "SupportClientPage"));
            return app.WaitForPage<SupportIssuePage>().ViewModel;
        }
        finally
        {
            PelleNix.Core.App.AppType = (int)MobileAppType.JalsaVexDRALAVO;
        }
    }

    [UiFact]
    public void RequestsAreFilteredAndOpenedWithTheirHistory()
    {
        var support = OpenSupport();
        // Four requests fall in the default period, and the filter steps below bring this down to
        // two.
        AppFixture.WaitFor(() => support.ListIssue.Count == 4, "the last 30 days' requests");

        support.FilterIssueCommand.Execute(null);
        var filter = app.WaitForPage<IssueFilterPage>().ViewModel;
        AppFixture.WaitFor(() => filter.ListSupportCategory.Count > 4, "the categories");
        // The first category has an empty key, which is the entry that applies no category.
        Assert.Equal(string.Empty, filter.ListSupportCategory[0].Key);
        filter.SelectedSupportCategory = filter.ListSupportCategory.Single(c => (string)c.Key == "DEVICEERROR");
        // A start 40 days back is over the limit, so applying shows the date-limit message with 31
        // and stays on the filter page. A start 20 days back is accepted and returns to the list.
        filter.SelectedFromDate = DateTime.Today.AddDays(-40);
        filter.ApplyFilterCommand.Execute(null);
        // The message is read straight after Execute, so the range check is expected to happen
        // before anything is sent.
        Assert.Equal(LocalizationResourceManager.Current["COMMON_REPORT_MESSAGE_DATELIMIT", 31], AppFixture.Message);
        filter.SelectedFromDate = DateTime.Today.AddDays(-20);
        filter.ApplyFilterCommand.Execute(null);
        app.WaitForPage<SupportIssuePage>();
        // Only the two device-fault requests from the last 20 days remain.
        AppFixture.WaitFor(() => support.ListIssue.Count == 2 && support.ListIssue.All(i => i.SupportCategoryCode == "DEVICEERROR"), "the device fault requests");

        // The admin's own resolved request waits for a rating.
        var resolved = support.ListIssue.Single(i => i.Id == app.Store.Issues.Single(x => x.UserId == app.Store.FindUser("admin").Id && x.CategoryCode == "DEVICEERROR").Id);
        support.SelectIssueCommand.Execute(new ItemTappedEventArgs(resolved));
        var detail = app.WaitForPage<IssueDetailPage>().ViewModel;
        // A resolved request shows three history entries and the rating button, while the cancel
        // button and the due date stay hidden.
        AppFixture.WaitFor(() => detail.IssueDetail.Details?.Count == 3 && detail.IsShowFeedbackButton, "the request's history");
        Assert.Equal(resolved.IssueCode, detail.IssueDetail.IssueCode);
        Assert.Equal((false, false), (detail.IsShowCancelRequestButton, detail.IsShowDueDate));
        app.CloseAll();

        // A tapped notice of the request opens its detail.
        var settings = app.Resolve<IGpsSettingsService>();
        // This simulates a tapped notice. The settings service holds the notice type, as the
        // IssueFeedBack number in text, and the request id. The FireBaseCloudMessageEvent sent on
        // the default messenger is then expected to open that request's detail.
        settings.ReceivedNotificationType = ((int)NotificationTypeEnum.IssueFeedBack).ToString();
        settings.ReceivedNotificationValue = resolved.Id.ToString();
        WeakReferenceMessenger.Default.Send(new FireBaseCloudMessageEvent(true));
        detail = app.WaitForPage<IssueDetailPage>().ViewModel;
        AppFixture.WaitFor(() => detail.IssueDetail?.IssueCode == resolved.IssueCode, "the request of the notice");
        Assert.Equal(resolved.VehiclePlate, detail.IssueDetail.VehiclePlate);
        app.CloseAll();
    }

    [UiFact]
    public void NewRequestIsCancelledFromItsDetail()
    {
        // This is the only new (Issued) stop-vehicle request. It is kept so the finally can put it
        // back after the cancel removes it from the store.
        var issue = app.Store.Issues.Single(i => i.CategoryCode == "STOPVEHICLE" && i.Status == IssueStatusType.Issued);
        try
        {
            var support = OpenSupport();
            AppFixture.WaitFor(() => support.ListIssue.Count == 4, "the requests");
            support.SelectIssueCommand.Execute(new ItemTappedEventArgs(support.ListIssue.Single(i => i.Id == issue.Id)));
            var detail = app.WaitForPage<IssueDetailPage>().ViewModel;
            // A new request has one history entry and offers the cancel button.
            AppFixture.WaitFor(() => detail.IssueDetail.Details?.Count == 1 && detail.IsShowCancelRequestButton, "the new request");

            // Cancelling asks for confirmation, and agreeing on the ConfirmPage is what carries
            // the delete through.
            detail.DeleteIssueCommand.Execute(null);
            ((ConfirmPageViewModel)app.WaitForPage<ConfirmPage>().BindingContext).AgreeCommand.Execute(null);
            app.WaitForPage<SupportIssuePage>();
            // Three requests remain in the list, and the store no longer holds the cancelled one.
            AppFixture.WaitFor(() => support.ListIssue.Count == 3, "the list without the cancelled request");
            Assert.DoesNotContain(app.Store.Issues, i => i.Id == issue.Id);
            AppFixture.WaitFor(() => AppFixture.Message == LocalizationResourceManager.Current["SUPPORT_MESSAGE_SEND_DELETE_ISSUSE_SUCCESSED"], "the cancelled message");
            // After the success message, a half-second pause and a second read check that no later
            // message replaces it.
            HostUiThread.Pause(TimeSpan.FromMilliseconds(500));
            Assert.Equal(LocalizationResourceManager.Current["SUPPORT_MESSAGE_SEND_DELETE_ISSUSE_SUCCESSED"], AppFixture.Message);
        }
        finally
        {
            app.CloseAll();
            // The request is reinserted at index 0 only if it was removed. A failure before the
            // cancel therefore adds no duplicate, and the store again holds four requests.
            if (!app.Store.Issues.Contains(issue)) app.Store.Issues.Insert(0, issue);
        }
    }

    [UiFact]
    public void ResolvedRequestIsRatedFromItsDetail()
    {
        var admin = app.Store.FindUser("admin");
        // This is the admin's own device-fault request, the resolved one also used by the first
        // test.
        var issue = app.Store.Issues.Single(i => i.UserId == admin.Id && i.CategoryCode == "DEVICEERROR");
        try
        {
            var support = OpenSupport();
            AppFixture.WaitFor(() => support.ListIssue.Any(i => i.Id == issue.Id), "the requests");
            support.SelectIssueCommand.Execute(new ItemTappedEventArgs(support.ListIssue.Single(i => i.Id == issue.Id)));
            var detail = app.WaitForPage<IssueDetailPage>().ViewModel;
            // Before rating, the detail shows the rating link but not the rating text.
            AppFixture.WaitFor(() => detail.IsShowFeedbackButton, "the rating link");
            Assert.False(detail.IsShowFeedbackText);

            detail.PushIssueFeedbackPageCommand.Execute(null);
            var rating = app.WaitForPage<IssueFeedbackListPage>().ViewModel;
            // The rating list has a single row, for this request. Stars and comment are set on
            // that row, then sent and confirmed.
            var row = Assert.Single(rating.IssueFeedBackModels);
            Assert.Equal(issue.Id, row.FK_IssueID);
            (row.RatingPoint, row.Feedback) = (5, "Kỹ thuật đến đúng hẹn");
            rating.SendUserReviewCommand.Execute(null);
            ((ConfirmPageViewModel)app.WaitForPage<ConfirmPage>().BindingContext).AgreeCommand.Execute(null);

            app.WaitForPage<IssueDetailPage>();
            // Back on the detail, the rating text appears with five stars, and the store's issue
            // holds the same rating and comment.
            AppFixture.WaitFor(() => detail.IsShowFeedbackText && detail.IssueDetail.ReviewDetail?.RatingPoint == 5, "the rating on the detail");
            Assert.Equal((5, "Kỹ thuật đến đúng hẹn"), ((int)issue.Review.Rating, issue.Review.Feedback));

            // The single rating page checks the stars and the comment before sending.
            issue.Review = null;
            // With the review cleared, the single rating page is opened straight through the
            // detail's navigation service, passing the request id and its detail as parameters.
            AppFixture.Await(detail._navigationService.NavigateAsync("NavigationPage/IssueFeedbackPage", new NavigationParameters
            {
                { "Issue", new IssueFilterModel { Id = issue.Id } },
                { "IssueDetail", detail.IssueDetail }
            }));
            var rate = app.WaitForPage<IssueFeedbackPage>().ViewModel;
            // Zero stars fails with the rating message. Three stars with an empty comment fails
            // with the description message. Adding a comment then lets the rating of 3 reach the
            // store.
            rate.RatingPoint = 0;
            rate.SendFeedbackCommand.Execute(null);
            Assert.Equal(LocalizationResourceManager.Current["SUPPORT_MESSAGE_ERROR_INPUT_REVIEW_RATE"], AppFixture.Message);
            (rate.RatingPoint, rate.Feedback) = (3, "");
            rate.SendFeedbackCommand.Execute(null);
            Assert.Equal(LocalizationResourceManager.Current["SUPPORT_MESSAGE_ERROR_INPUT_DESCRIBE"], AppFixture.Message);
            rate.Feedback = "Xử lý chậm";
            rate.SendFeedbackCommand.Execute(null);
            AppFixture.WaitFor(() => issue.Review?.Rating == 3, "the sent rating");
            app.WaitForPage<IssueDetailPage>();
        }
        finally
        {
            app.CloseAll();
            // The review is cleared on every path, so the request is unrated again for the other
            // tests.
            issue.Review = null;
        }
    }

    [UiFact]
    public void NewRequestsAreSentWithTheirAnswersVehicleAndCards()
    {
        // This is the store count before the test, and the finally removes everything appended
        // after it.
        var count = app.Store.Issues.Count;
        try
        {
            var support = OpenSupport();
            // Both the categories and the four existing requests must be loaded before the later
            // counts of five and six mean anything.
            AppFixture.WaitFor(() => support.ListSupportCategory.Count > 4 && support.ListIssue.Count == 4, "the categories");
            support.SelectSupportCategoryCommand.Execute(new ItemTappedEventArgs(support.ListSupportCategory.Single(c => c.Code == "UPGRADE4G")));
            var request = app.WaitForPage<SupportRequestPage>().ViewModel;
            AppFixture.WaitFor(() => request.ListSupportDetail.Count == 1, "the category's question");
            var question = request.ListSupportDetail[0];
            // The 4G-upgrade category has one question with three options.
            Assert.Equal(new[] { "Buổi sáng", "Buổi chiều", "Cuối tuần" }, question.OptionsDes.Select(o => o.ReasonName));

            // Sending with no option chosen and no description fails with the description message.
            request.SendSupportRequestCommand.Execute(null);
            Assert.Equal(LocalizationResourceManager.Current["SUPPORT_MESSAGE_ERROR_INPUT_DESCRIBE"], AppFixture.Message);
            // Choosing the second option and a description passes that check, leaving the vehicle
            // as the only thing missing.
            question.OptionsDes[1].IsSelected = true;
            request.Description = "Lắp sau 14 giờ";
            // No vehicle chosen: the server refuses a 4G upgrade without one.
            request.SendSupportRequestCommand.Execute(null);
            AppFixture.WaitFor(() => AppFixture.Message == LocalizationResourceManager.Current["SUPPORT_MESSAGE_SEND_FAILED"], "the refusal");

            var vehicle = SessionStorage.ListVehicleOnline.Single(v => v.VehicleId == 102);
            // The vehicle is handed over as a NavigationParameterEvent carrying a Vehicle
            // parameter, and the form takes vehicle 102 as its selection.
            WeakReferenceMessenger.Default.Send(new NavigationParameterEvent(new NavigationParameters { { "Vehicle", new Vehicle { VehicleId = vehicle.VehicleId, PrivateCode = vehicle.PrivateCode } } }));
            Assert.Equal(102, request.SelectedVehicle.VehicleId);
            request.SendSupportRequestCommand.Execute(null);
            app.WaitForPage<SupportIssuePage>();
            // The request becomes the fifth in the list and the last in the store, with the
            // category, vehicle 102, the description and the chosen option's name in its content.
            AppFixture.WaitFor(() => support.ListIssue.Count == 5, "the new request in the list");
            var sent = app.Store.Issues.Last();
            Assert.Equal(("UPGRADE4G", 102L, "Lắp sau 14 giờ"), (sent.CategoryCode, sent.VehicleId, sent.Description));
            Assert.Contains("Buổi chiều", sent.ContentRequest);
            // The success message carries the new request's code.
            AppFixture.WaitFor(() => AppFixture.Message == LocalizationResourceManager.Current["SUPPORT_MESSAGE_SEND_SUCCESS", sent.IssueCode], "the sent message");

            support.SelectSupportCategoryCommand.Execute(new ItemTappedEventArgs(support.ListSupportCategory.Single(c => c.Code == "BUYCARD")));
            request = app.WaitForPage<SupportRequestPage>().ViewModel;
            // The card category shows the buy-card content on the same request page.
            Assert.IsType<SupportRequestBuyCardPortrait>(((SupportRequestPage)app.Shown).PageContent);
            request.SendSupportRequestCommand.Execute(null);
            // Sending with no card count or address fails with the card message.
            Assert.Equal(LocalizationResourceManager.Current["SUPPORT_MESSAGE_ERROR_INPUT_CARD"], AppFixture.Message);
            (request.CardCount, request.Address) = (2, "12 Láng Hạ, Hà Nội");
            AppFixture.WaitFor(() => request.ListDrivers.Count > 2, "the drivers");
            // The driver popup is opened, then the selection is set on the view model directly.
            // Two drivers give a count of two, and confirming returns to the request page.
            request.SelectSupportDriverCommand.Execute(null);
            app.WaitForPage<BasePopup>();
            request.ListSelectedDriver = request.ListDrivers.Take(2).ToList();
            Assert.Equal(2, request.DriverSelectedCount);
            request.ConfirmCommand.Execute(null);
            app.WaitForPage<SupportRequestPage>();
            // The chosen drivers' names are shown joined by a comma and a space, and that text
            // follows the card count in the sent content.
            var names = string.Join(", ", request.ListDrivers.Take(2).Select(d => d.Value));
            Assert.Equal(names, request.ListSelectedDriverInfo);
            request.SendSupportRequestCommand.Execute(null);
            AppFixture.WaitFor(() => support.ListIssue.Count == 6, "the card request in the list");
            Assert.Contains($"Mua 2 thẻ lái xe cho {names}", app.Store.Issues.Last().ContentRequest);
        }
        finally
        {
            app.CloseAll();
            // Only the requests this test appended are removed, so the original ones stay in
            // place.
            app.Store.Issues.RemoveRange(count, app.Store.Issues.Count - count);
        }
    }
}
