using PelleNix.Core.Interfaces;
using SylaLor.Core;
using SylaLor.Core.Features;
using SylaLor.Entities.Constant;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Tests.Jobs;

/// <summary>
/// J51-J52: the driver's scores by month and day, and the drivers' ranking.
/// </summary>
[Collection("App")]
public class DriverKpiJobTests(AppFixture app)
{
    [UiFact]
    public void RankingFromTheMenuPutsTheBestDriversOnThePodiumAndFindsADriver()
    {
        var home = ((HomePage)app.SignIn().Children[0]).ViewModel;
        home.TapItemMenuCommand.Execute(new MenuItemRespone { MenuKey = "RankDriverPage" });
        var rank = RankOf(app.WaitForPage<KpiDriverRankPage>());
        AppFixture.WaitFor(() => !rank.IsBusy && rank.ListRankOrigin.Count > 1, "the month's ranking");

        Assert.Equal(rank.ListRankOrigin.OrderByDescending(r => r.AverageScore).Select(r => r.DriverName), rank.ListRank.Select(r => r.DriverName));
        Assert.Same(rank.ListRankOrigin[0], rank.UserRank1);
        Assert.Same(rank.ListRankOrigin[1], rank.UserRank2);
        Assert.Equal(2, rank.ColumnSpan);
        var name = rank.ListRankOrigin[^1].DriverName;
        rank.SearchVehicleCommand.Execute(new TextChangedEventArgs(null, name.Split(' ')[^1]));
        Assert.Equal(name, rank.ListRank.Single().DriverName);

        rank.SwitchDateTypeCommand.Execute(null);
        AppFixture.WaitFor(() => !rank.IsBusy && !rank.IsShowMonth, "the day's ranking");
        Assert.Equal(1, rank.ColumnSpan);
        Assert.All(rank.ListRankOrigin, r => Assert.False(r.IsVisibleViewButton));
    }

    [UiFact]
    public void DriverSeesTheMonthsScoresAndOpensADayFromTheTableOrTheRanking()
    {
        var page = MonthTab();
        var month = page.ViewModel;
        AppFixture.WaitFor(() => !month.IsBusy && month.PointMe?.Datas?.Count > 1, "the month's scores");

        var days = month.PointMe.Datas;
        Assert.All(days, day => Assert.Equal(DateTime.Today.Month, day.Date.Month));
        Assert.Equal(3, month.ChartSeries.Count);
        Assert.Same(days[^1], month.CurrentChartInfo);

        month.PushDetailPointMeCommand.Execute(days[0]);
        var dayPage = app.WaitForPage<KpiDriverDayPage>();
        AppFixture.WaitFor(() => !dayPage.ViewModel.IsBusy && dayPage.ViewModel.DayData != null, "the day's scores");
        Assert.Equal(days[0].Date, dayPage.ViewModel.SelectedDate);
        Assert.Equal(days[0].RankScore, dayPage.ViewModel.DayData.SummaryScore);
        Assert.Equal(PageMode.Navigate, dayPage.PageMode);

        var rank = RankOf(page);
        rank.SwitchDateTypeCommand.Execute(null);
        AppFixture.WaitFor(() => !rank.IsBusy && !rank.IsShowMonth && rank.ListRankOrigin.Count > 1, "today's ranking");
        var me = rank.ListRankOrigin.Single(r => r.IsVisibleViewButton);
        Assert.Equal(app.Store.Drivers.Single(d => d.Id == 1).Name, me.DriverName);
        rank.PushDetailRankCommand.Execute(me);
        AppFixture.WaitFor(() => app.Shown is KpiDriverDayPage shown && shown != dayPage && shown.ViewModel.DayData != null, "today's scores");
        Assert.Equal(DateTime.Today, ((KpiDriverDayPage)app.Shown).ViewModel.SelectedDate);
    }

    [UiFact]
    public void MonthWithoutDrivingShowsNoScores()
    {
        var month = MonthTab().ViewModel;
        AppFixture.WaitFor(() => !month.IsBusy && month.PointMe != null, "the month's scores");

        month.SelectPreviousDateCommand.Execute(null);
        month.SelectPreviousDateCommand.Execute(null);
        AppFixture.WaitFor(() => !month.IsBusy && month.PointMe == null, "the empty month");
        Assert.Empty(month.ChartSeries);
    }

    /// <summary>
    /// Signs in with the driver account from the sign-in page and taps the month tab of the
    /// driver's shell.
    /// </summary>
    private KpiDriverMonthPage MonthTab()
    {
        var login = app.StartAtLogin();
        login.Login.UserName = "driver";
        login.Login.Password = "Driver@123";
        login.SignInCommand.Execute(null);
        AppFixture.WaitFor(() => app.App.Windows[0].Page is KpiDriverMainPage, "the driver's shell");
        var shell = (KpiDriverMainPage)app.SettleStartUp();
        var overall = Assert.IsType<KpiDriverGeneralPage>(shell.CurrentPage).ViewModel;
        AppFixture.WaitFor(() => overall.Point?.ViolateInfos.Count > 0 && overall.VioletInfoMaxValue != null, "the overall scores");
        shell.CurrentPage = shell.Children.OfType<KpiDriverMonthPage>().Single();
        return (KpiDriverMonthPage)shell.CurrentPage;
    }

    /// <summary>
    /// The view model of the page's ranking tab.
    /// </summary>
    private static KpiDriverMonthRankViewModel RankOf(Page page) =>
        (KpiDriverMonthRankViewModel)AppFixture.Descendants(((GpsBaseContentPage)page).PageContent).OfType<KpiDriverMonthRankTab>().Single().BindingContext;
}
