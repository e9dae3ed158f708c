using PelleNix.Core.Interfaces;
using SylaLor.Core;
using SylaLor.Core.Features;
using SylaLor.Entities.Constant;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Server;

namespace SylaLor.Tests.Jobs;

/// <summary>
/// The driver's scores by month and day, and the drivers' ranking.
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
        // This month's ranking, or the month before's while fewer than two drivers have driven this month.
        var first = DateTime.Today.AddDays(1 - DateTime.Today.Day);
        if (DriversWhoDrove(first, first.AddMonths(1)).Count < 2) rank.SelectPreviousDateCommand.Execute(null);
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
        // This month, or the month before while this one holds no drive yet.
        var shown = DateTime.Today;
        if (DrivenDays(shown).Count == 0)
        {
            month.SelectPreviousDateCommand.Execute(null);
            shown = shown.AddMonths(-1);
        }
        AppFixture.WaitFor(() => !month.IsBusy && month.PointMe?.Datas?.Count > 0 && month.PointMe.Datas[0].Date.Month == shown.Month, "the month's scores");

        var days = month.PointMe.Datas;
        Assert.Equal(DrivenDays(shown), days.Select(day => day.Date));
        Assert.Equal(3, month.ChartSeries.Count);
        Assert.Same(days[^1], month.CurrentChartInfo);

        month.PushDetailPointMeCommand.Execute(days[0]);
        var dayPage = app.WaitForPage<KpiDriverDayPage>();
        AppFixture.WaitFor(() => !dayPage.ViewModel.IsBusy && dayPage.ViewModel.DayData != null, "the day's scores");
        Assert.Equal(days[0].Date, dayPage.ViewModel.SelectedDate);
        Assert.Equal(days[0].RankScore, dayPage.ViewModel.DayData.SummaryScore);
        Assert.Equal(PageMode.Navigate, dayPage.PageMode);

        // Today's ranking, or yesterday's while fewer than two drivers, or not this one, have driven today.
        var rank = RankOf(page);
        rank.SwitchDateTypeCommand.Execute(null);
        var ranked = DateTime.Today;
        if (DriversWhoDrove(ranked, ranked.AddDays(1)) is var drivers && (drivers.Count < 2 || !drivers.Contains(1)))
        {
            rank.SelectPreviousDateCommand.Execute(null);
            ranked = ranked.AddDays(-1);
        }
        // The month's rows stay until the day's land.
        app.Settle();
        AppFixture.WaitFor(() => !rank.IsBusy && !rank.IsShowMonth && rank.SelectedDateRank == ranked && rank.ListRankOrigin.Count > 1, "the day's ranking");
        var me = rank.ListRankOrigin.Single(r => r.IsVisibleViewButton);
        Assert.Equal(app.Store.Drivers.Single(d => d.Id == 1).Name, me.DriverName);
        rank.PushDetailRankCommand.Execute(me);
        AppFixture.WaitFor(() => app.Shown is KpiDriverDayPage shown && shown != dayPage && shown.ViewModel.DayData != null, "the ranked day's scores");
        Assert.Equal(ranked, ((KpiDriverDayPage)app.Shown).ViewModel.SelectedDate);
    }

    [UiFact]
    public void MonthWithoutDrivingShowsNoScores()
    {
        var month = MonthTab().ViewModel;
        app.Settle();
        Assert.Equal(DrivenDays(DateTime.Today).Count > 0, month.PointMe != null);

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
        // The tab opens on today's scores; until the driver's first fault of the day it is turned
        // to the month's, which on the 1st may hold none either.
        var (from, to) = (DateTime.Today, DateTime.Today.AddDays(1));
        if (!Faulted(from, to))
        {
            app.Settle();
            overall.SwitchDateTypeCommand.Execute(null);
            from = from.AddDays(1 - from.Day);
            to = from.AddMonths(1);
        }
        if (Faulted(from, to))
        {
            // The largest fault is drawn apart and taken out of the list after half a second, so
            // one kind of fault leaves the list empty.
            AppFixture.WaitFor(() => overall.Point != null && overall.VioletInfoMaxValue?.Value > 0, "the overall scores");
        }
        else
        {
            app.Settle();
            Assert.Empty(overall.Point?.ViolateInfos ?? []);
        }
        shell.CurrentPage = shell.Children.OfType<KpiDriverMonthPage>().Single();
        return (KpiDriverMonthPage)shell.CurrentPage;
    }

    /// <summary>
    /// The company's drivers who drove a kilometre or more in the time range, as the scores count
    /// them in the stand-in's data (the vehicles drive from 06:00).
    /// </summary>
    private List<int> DriversWhoDrove(DateTime from, DateTime to) =>
        app.Store.Drivers.Where(d => d.CompanyId == 1 && Routes(d.Id, from, to).Sum(RouteAnalysis.OdometerKm) >= 1).Select(d => d.Id).ToList();

    /// <summary>
    /// The days of the date's month on which the driver drove (the days the month's scores list).
    /// </summary>
    private List<DateTime> DrivenDays(DateTime inMonth)
    {
        var first = inMonth.AddDays(1 - inMonth.Day).Date;
        return Enumerable.Range(0, DateTime.DaysInMonth(first.Year, first.Month)).Select(i => first.AddDays(i)).Where(day => DriversWhoDrove(day, day.AddDays(1)).Contains(1)).ToList();
    }

    /// <summary>
    /// Whether the driver's scores in the time range list a fault.
    /// </summary>
    private bool Faulted(DateTime from, DateTime to) => DriversWhoDrove(from, to).Contains(1) && Routes(1, from, to).Any(points => RouteAnalysis.Violations(points).Count > 0);

    /// <summary>
    /// The reports of each of the driver's vehicles in the time range (its end left out).
    /// </summary>
    private List<List<RoutePoint>> Routes(int driverId, DateTime from, DateTime to) =>
        app.Store.Vehicles.Where(v => v.DriverId == driverId && v.CompanyId == 1).Select(v => app.Store.Route(v.Id, from, to.AddTicks(-1))).ToList();

    /// <summary>
    /// The view model of the page's ranking tab.
    /// </summary>
    private static KpiDriverMonthRankViewModel RankOf(Page page) =>
        (KpiDriverMonthRankViewModel)AppFixture.Descendants(((GpsBaseContentPage)page).PageContent).OfType<KpiDriverMonthRankTab>().Single().BindingContext;
}
