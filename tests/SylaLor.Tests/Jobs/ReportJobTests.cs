/*
 * Drives the report screens end to end. Each test signs in, opens a screen through the Home menu
 * with Open, and sets the vehicle and time range with Search. It then runs the search command,
 * waits until the rows arrive, and checks them against app.Store before following the commands to
 * detail pages, charts or the Excel export. Every page is reached through real navigation and
 * awaited with WaitForPage, so a view model is only read once its page is on top. ShownRows reads
 * the pager inside the page so the table's visible rows can be compared with the view model's
 * list.
 */
using ClosedXML.Excel;
using PelleNix.Core.Interfaces;
using PelleNix.Core.Platforms.Droid.DependencyServices;
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using SylaLor.Core;
using SylaLor.Core.Features;
using SylaLor.Entities.ResponseEntity;
using Syncfusion.Maui.DataGrid.DataPager;

namespace SylaLor.Tests.Jobs;

/// <summary>
/// The dashboard and the reports, opened from the Home menu, searched for a vehicle and a
/// range, and followed to their details, charts and Excel files.
/// </summary>
[Collection("App")]
public class ReportJobTests(AppFixture app)
{
    [UiFact]
    public void DashboardSumsTheCompanysVehicles()
    {
        var dashboard = Open<DashboardPage>("DashboardPage").ViewModel;
        // Waits for both the chart and at least two detail rows, so the totals are never compared
        // against a dashboard that has only partly loaded.
        AppFixture.WaitFor(() => dashboard.ListChart != null && dashboard.ListDetail?.Count > 1, "the dashboard");

        // The expected count is the visible vehicles of company 1 in the store. The checks that
        // follow tie each total to its parts: one detail row per vehicle, the violation total as
        // the sum of the rows, and chart slices adding up to the vehicle count.
        Assert.Equal(app.Store.Vehicles.Count(v => v.CompanyId == 1 && !v.IsHidden), dashboard.Dashboard.TotalVehicle);
        Assert.Equal(dashboard.Dashboard.TotalVehicle, dashboard.ListDetail.Count);
        Assert.Equal(dashboard.ListDetail.Sum(d => d.TotalViolation), dashboard.Dashboard.TotalViolation);
        Assert.Equal(dashboard.Dashboard.TotalVehicle, dashboard.ListChart.Sum(c => c.Count));
    }

    [UiFact]
    public void ActivitySummaryListsEachDayCombinesThemAndExportsThem()
    {
        var page = Open<ActivitySummariesPage>("ActivitySummariesReportPage");
        // The predicate needs more than one row, so the exact count of three is asserted only
        // after the search has finished.
        var report = Search(page.ViewModel, 101, () => page.ViewModel.ListDatas?.Count > 1);

        Assert.Equal(3, report.ListDatas.Count);
        Assert.Equal(3, ShownRows(page).Count);
        // The KM-GPS summary is the rows' sum rounded to two places with a " km" suffix, e.g. rows
        // of 12.34 and 7.111 sum to 19.451 and show as "19.45 km".
        var km = Math.Round(report.ListDatas.Sum(d => d.TotalKmGps), 2);
        Assert.Equal($"{km} km", report.SummaryColumns.Single(c => c.ShowHideColumnKey == "ACTIVITYSUMMARIES_LABEL_KMGPS").SumValue);

        // IsCombineDate folds the days into one row while ListBeforeJoinDay keeps the three daily
        // rows. A second search must keep both, which the Search predicate waits for.
        report.DisplayFilter([new ReportFilterParameter { Key = "IsCombineDate", ValueFilter = true }]);
        AppFixture.WaitFor(() => report.ListDatas.Count == 1, "the combined row");
        Assert.Equal(3, report.ListBeforeJoinDay.Count);
        Search(report, 101, () => report.ListDatas.Count == 1 && report.ListBeforeJoinDay.Count == 3);

        // Casting the resolved ISaveFileExcelService to SaveFileExcelService exposes LastPath, so
        // the written workbook can be opened and its top-left cell compared with the localized
        // title.
        report.ExportExcelCommand.Execute(null);
        using var book = new XLWorkbook(((SaveFileExcelService)app.Resolve<ISaveFileExcelService>()).LastPath);
        Assert.Equal(LocalizationResourceManager.Current["ACTIVITYSUMMARIES_TITLE"], book.Worksheet(1).Cell(1, 1).GetString());

        // Assert.Same requires the detail page to receive the very row object from ListDatas, not
        // an equal one.
        report.PushReportDetailCommand.Execute(report.ListDatas[0]);
        Assert.Same(report.ListDatas[0], app.WaitForPage<ActivitySummariesDetailPage>().ViewModel.ActivitySummariesRespone);
    }

    [UiFact]
    public void ReportAsksForAVehicleFirst()
    {
        var report = Open<ActivityDetailsPage>("ActivityDetailsReportPage").ViewModel;
        // Searching before any vehicle is set must show the select-vehicle message and leave
        // ListDatas null.
        report.SearchDataCommand.Execute(null);
        AppFixture.WaitFor(() => AppFixture.Message == LocalizationResourceManager.Current["COMMON_MESSAGE_SELECTVEHICLE"], "the select-vehicle message");
        Assert.Null(report.ListDatas);
    }

    [UiFact]
    public async Task ActivityDetailsListsTheTripsOpensOneAndKeepsTheColumnsChosen()
    {
        var page = Open<ActivityDetailsPage>("ActivityDetailsReportPage");
        var report = Search(page.ViewModel, 102, () => page.ViewModel.ListDatas?.Count > 1);

        // The table shows at most ten rows per page, so it holds the smaller of ten and the row
        // count.
        Assert.Equal(Math.Min(10, report.ListDatas.Count), ShownRows(page).Count);
        var km = Math.Round(report.ListDatas.Sum(d => d.TotalKm), 2);
        Assert.Equal($"{km} km", report.SummaryColumns.Single(c => c.ShowHideColumnKey == "ACTIVITYDETAILS_LABEL_KMGPS").SumValue);

        // The column chooser is opened, the replace-book column is switched off, and the drawer is
        // closed with the column list. The report is then opened again from the menu, and its new
        // view model must still have that column off and the KM-GPS column on.
        report.ShowHideColumnCommand.Execute(null);
        report.SettingColumns.Single(c => c.Key == "ACTIVITYDETAILS_LABEL_REPLACEBOOK").Value = false;
        await Drawer.Close(report.SettingColumns.ToList());
        var again = Open<ActivityDetailsPage>("ActivityDetailsReportPage").ViewModel;
        Assert.False(again.SettingColumns.Single(c => c.Key == "ACTIVITYDETAILS_LABEL_REPLACEBOOK").Value);
        Assert.True(again.SettingColumns.Single(c => c.Key == "ACTIVITYDETAILS_LABEL_KMGPS").Value);

        // The second view model's command receives a row from the first one, and the detail page
        // must get exactly that object.
        again.PushReportDetailCommand.Execute(report.ListDatas[1]);
        Assert.Same(report.ListDatas[1], app.WaitForPage<ActivityDetailsRowPage>().ViewModel.ActivityDetailsResponse);
    }

    [UiFact]
    public void StopReportKeepsOnlyTheLongerStopsTheFilterAsksFor()
    {
        var page = Open<StopParkingPage>("StopParkingVehicleReportPage");
        var report = Search(page.ViewModel, 103, () => page.ViewModel.ListDatas?.Count > 1);
        var all = report.ListDatas.Count;

        // A stop-parking threshold of 100 and a run-engine threshold of 0. The wait needs fewer
        // rows than the unfiltered search, and every remaining stop must have a TotalTimeStop of
        // at least 100.
        report.DisplayFilter([new ReportFilterParameter { Key = "NumberOfStopParking", ValueFilter = 100 }, new ReportFilterParameter { Key = "NumberOfStopRunEngine", ValueFilter = 0 }]);
        report.SearchDataCommand.Execute(null);
        AppFixture.WaitFor(() => !report.IsBusy && report.ListDatas.Count < all, "the longer stops");
        Assert.All(report.ListDatas, stop => Assert.True(stop.TotalTimeStop >= 100));
        Assert.Equal(Math.Min(10, report.ListDatas.Count), ShownRows(page).Count);

        report.PushReportDetailCommand.Execute(report.ListDatas[0]);
        Assert.Same(report.ListDatas[0], app.WaitForPage<StopParkingDetailPage>().ViewModel.StopParkingRespone);
    }

    [UiFact]
    public void SpeedingReportListsTheRunsOverTheLimit()
    {
        var page = Open<SpeedOversReportPage>("SpeedOversReportPage");
        var report = Search(page.ViewModel, 104, () => page.ViewModel.ListDatas?.Count > 1);

        // Every listed run must have a Vmax above 80.
        Assert.All(report.ListDatas, run => Assert.True(run.Vmax > 80));
        Assert.Equal(Math.Min(10, report.ListDatas.Count), ShownRows(page).Count);

        report.PushReportDetailCommand.Execute(report.ListDatas[0]);
        Assert.Same(report.ListDatas[0], app.WaitForPage<SpeedOversDetailReportPage>().ViewModel.SpeedOvers);
    }

    [UiFact]
    public void SpeedPerSecondReportKeepsOnlyTheMinutesWithMovementWhenAsked()
    {
        var page = Open<QCVN31SpeedReportPage>("QCVN31SpeedReportPage");
        // Passing today: true makes Search use time type 0. Each row's Velocities string must
        // split on commas into exactly 60 values.
        var report = Search(page.ViewModel, 105, () => page.ViewModel.ListDatas?.Count > 1, today: true);
        var all = report.ListDatas.Count;
        Assert.All(report.ListDatas, minute => Assert.Equal(60, minute.Velocities.Split(',').Length));

        // IsOptionData must drop rows whose values are all "0". The wait needs fewer rows, and
        // each remaining row must hold at least one value other than "0".
        report.DisplayFilter([new ReportFilterParameter { Key = "IsOptionData", ValueFilter = true }]);
        report.SearchDataCommand.Execute(null);
        AppFixture.WaitFor(() => !report.IsBusy && report.ListDatas.Count < all, "the minutes with data");
        Assert.All(report.ListDatas, minute => Assert.Contains(minute.Velocities.Split(','), speed => speed != "0"));
        Assert.Equal(Math.Min(10, report.ListDatas.Count), ShownRows(page).Count);
    }

    [UiFact]
    public void SignalLossReportListsTheGapsOfTheVehicle()
    {
        var yesterday = DateTime.Today.AddDays(-1);
        // Removing vehicle 110's points strictly between 02:00 and 03:00 yesterday, under a lock
        // on the list, leaves a gap in its route. The report must then list exactly two entries,
        // the first starting at 02:00 yesterday.
        lock (app.Store.RoutePoints)
        {
            app.Store.RoutePoints.RemoveAll(p => p.VehicleId == 110 && p.Time > yesterday.AddHours(2) && p.Time < yesterday.AddHours(3));
        }
        var page = Open<SignalLossReportPage>("SignalLossReportPage");
        var report = Search(page.ViewModel, 110, () => page.ViewModel.ListDatas?.Count > 1);

        Assert.Equal(2, report.ListDatas.Count);
        Assert.Equal(yesterday.AddHours(2), report.ListDatas[0].StartTime);
        Assert.Equal(2, ShownRows(page).Count);

        // The detail opened from the second entry must carry the private code XE10.
        report.PushReportDetailCommand.Execute(report.ListDatas[1]);
        Assert.Equal("XE10", app.WaitForPage<SignalLossDetailPage>().ViewModel.SignalLossResponse.PrivateCode);
    }

    [UiFact]
    public void FuelChartDrawsTheFuelAlongTheDistanceOrByTime()
    {
        var chart = Open<FuelChartReportPage>("ChartFuelReportPage").ViewModel;
        // By default the first series binds X to Km. With IsByTime set, the search must return
        // more rows than the distance view and rebind X to Time.
        Search(chart, 101, () => chart.ListDatas?.Count > 1);
        Assert.Equal(2, chart.ChartSeries.Count);
        Assert.Equal("Km", chart.ChartSeries[0].XBindingPath);
        var alongDistance = chart.ListDatas.Count;

        chart.DisplayFilter([new ReportFilterParameter { Key = "IsByTime", ValueFilter = true }]);
        chart.SearchDataCommand.Execute(null);
        AppFixture.WaitFor(() => !chart.IsBusy && chart.ListDatas.Count > alongDistance, "every report");
        Assert.Equal("Time", chart.ChartSeries[0].XBindingPath);
    }

    [UiFact]
    public void FuelSummaryListsEachDayAndOpensItsDetailAndChart()
    {
        var page = Open<FuelsSummariesReportPage>("FuelsSummariesReportPage");
        var report = Search(page.ViewModel, 102, () => page.ViewModel.ListDatas?.Count > 1);
        Assert.Equal(3, report.ListDatas.Count);
        Assert.Equal(3, ShownRows(page).Count);

        report.PushReportDetailCommand.Execute(report.ListDatas[0]);
        Assert.Same(report.ListDatas[0], app.WaitForPage<FuelsSummariesReportDetailPage>().ViewModel.FuelsSummariesResponse);

        // PushToChartCommand takes the row's OrderNumber, and every point of the chart it opens
        // must fall on that row's date.
        report.PushToChartCommand.Execute(report.ListDatas[1].OrderNumber);
        var chart = app.WaitForPage<FuelChartReportPage>().ViewModel;
        AppFixture.WaitFor(() => !chart.IsBusy && chart.ListDatas?.Count > 1, "the day's chart");
        Assert.All(chart.ListDatas, point => Assert.Equal(report.ListDatas[1].Date.Date, point.Time.Date));
    }

    [UiFact]
    public void FuelTotalSumsTheDaysAndLeadsToThem()
    {
        var page = Open<FuelsSummariesTotalReportPage>("FuelsSummariesTotalReportPage");
        // The total report must return a single row for the vehicle. Search's untilYesterday ends
        // the range at 23:59:59 yesterday, i.e. today's midnight minus one second.
        var report = Search(page.ViewModel, 103, () => page.ViewModel.ListDatas?.Count > 0, untilYesterday: true);
        var total = report.ListDatas.Single();

        report.PushReportDetailCommand.Execute(total);
        Assert.Same(total, app.WaitForPage<FuelsSummariesTotalDetailPage>().ViewModel.FuelsSummariesResponse);

        // DetailRedirectCommand opens the daily fuel summary. Its pour counts must add up exactly
        // to the total's SumPourCount, and its GPS distance must match SumTotalKmGps within 0.05.
        report.DetailRedirectCommand.Execute(null);
        var days = app.WaitForPage<FuelsSummariesReportPage>().ViewModel;
        AppFixture.WaitFor(() => !days.IsBusy && days.ListDatas?.Count > 1, "the vehicle's days");
        Assert.Equal(total.SumPourCount, days.ListDatas.Sum(d => d.PourCount));
        Assert.Equal(total.SumTotalKmGps, days.ListDatas.Sum(d => d.TotalKmGps), 0.05);
    }

    [UiFact]
    public void PourReportListsTheRefuelsAndOpensOne()
    {
        var page = Open<PourFuelReportPage>("PourFuelReportPage");
        var report = Search(page.ViewModel, 104, () => page.ViewModel.ListDatas?.Count > 1);

        // Each ChangingFuel must equal 40 when both sides are rounded to zero decimals, and all
        // refuels must fit on the pager's current page.
        Assert.All(report.ListDatas, pour => Assert.Equal(40, pour.ChangingFuel, 0));
        Assert.Equal(report.ListDatas.Count, ShownRows(page).Count);

        report.PushReportDetailCommand.Execute(report.ListDatas[0]);
        Assert.Same(report.ListDatas[0], app.WaitForPage<PourFuelDetailPage>().ViewModel.SelectedPourFuel);
    }

    /// <summary>
    /// Signs in and taps the Home tab's menu item of the key.
    /// </summary>
    private T Open<T>(string menuKey) where T : Page
    {
        // SignIn's first child is cast to HomePage, and the menu item is tapped with only MenuKey
        // set.
        var home = ((HomePage)app.SignIn().Children[0]).ViewModel;
        home.TapItemMenuCommand.Execute(new MenuItemRespone { MenuKey = menuKey });
        return app.WaitForPage<T>();
    }

    /// <summary>
    /// Picks the vehicle as the vehicle picker hands it back, takes the last 7 days (or today, or the
    /// days before today, which the stand-in's simulator no longer adds to) and searches until the
    /// rows are on screen.
    /// </summary>
    private T Search<T>(T report, long vehicleId, Func<bool> found, bool today = false, bool untilYesterday = false) where T : ReportGpsViewModelBase
    {
        var car = app.Store.Vehicles.Single(v => v.Id == vehicleId);
        // OnNavigatedParameter receives a Vehicle built from the store record's Id, Plate and
        // PrivateCode under the "Vehicle" key.
        report.OnNavigatedParameter(new NavigationParameters { { "Vehicle", new Vehicle { VehicleId = car.Id, VehiclePlate = car.Plate, PrivateCode = car.PrivateCode } } });
        // Time type 0 is used for today and 1 otherwise. untilYesterday then overrides both with
        // type 3 and a ToDate of today's midnight minus one second.
        report.CurrentTimeSelectType = today ? 0 : 1;
        if (untilYesterday)
        {
            report.CurrentTimeSelectType = 3;
            report.ToDate = DateTime.Today.AddSeconds(-1);
        }
        report.SearchDataCommand.Execute(null);
        // Both IsBusy being false and the caller's predicate are required, so rows from a search
        // still running are never asserted on.
        AppFixture.WaitFor(() => !report.IsBusy && found(), "the report's rows");
        return report;
    }

    /// <summary>
    /// The rows the report's table shows: the pager's current page.
    /// </summary>
    private static List<object> ShownRows(GpsBaseContentPage page) =>
        AppFixture.Descendants(page.PageContent).OfType<SfDataPager>().Single().PagedSource.Cast<object>().ToList();
}
