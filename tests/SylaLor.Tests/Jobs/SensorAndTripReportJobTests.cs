/*
 * Drives the report screens as a signed-in user and checks what they show against the shared
 * app.Store data. Each test opens a report through the Home menu with Open, then points it at a
 * seeded vehicle and the last 7 days with Search. It checks the rows, the pager's shown page, the
 * summary columns and the detail, chart, image and route pages that the commands push. Filters are
 * set either directly through DisplayFilter followed by SearchDataCommand, or through the real
 * filter sheet with ApplyFilter. The station and trip tests add stations to the shared store and
 * remove them again in finally blocks, because every test in the collection uses the one app
 * fixture.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.Models;
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using SylaLor.Core;
using SylaLor.Core.Features;
using SylaLor.Entities.Enums;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Server;
using Syncfusion.Maui.Charts;
using Syncfusion.Maui.DataGrid.DataPager;

namespace SylaLor.Tests.Jobs;

/// <summary>
/// The engine, temperature, station, trip and driver behaviour reports, opened from the
/// Home menu, searched for a vehicle and a range, filtered, and followed to their details and
/// charts.
/// </summary>
[Collection("App")]
public class SensorAndTripReportJobTests(AppFixture app)
{
    [UiFact]
    public void EngineReportListsTheRunsOpensOneAndShowsTheEngineOffRunsWhenAsked()
    {
        var page = Open<MachineVehicleReportPage>("MachineVehicleReport");
        // Waits for more than one run, so engineOn[1] below exists; the list copied here is taken
        // before any filter is set.
        var report = Search(page.ViewModel, 101, () => page.ViewModel.ListDatas?.Count > 1);
        var engineOn = report.ListDatas.ToList();

        // The pager's first page holds at most 10 rows: 25 runs show 10, while 4 runs show all 4.
        Assert.Equal(Math.Min(10, engineOn.Count), ShownRows(page).Count);
        Assert.Contains(engineOn, run => run.FuelConsumed > 0);
        // Sums the runs' durations as ticks, so runs of 01:30:00 and 00:45:00 give 2 h 15 min. The
        // single summary column must show that total as FormatTimeSpan24h writes it.
        var total = TimeSpan.FromTicks(engineOn.Sum(run => TimeSpan.Parse(run.NumberMinutesTurn).Ticks));
        Assert.Equal(PelleNix.Utilities.DateTimeHelper.FormatTimeSpan24h(total), report.SummaryColumns.Single().SumValue);

        // Row 1 rather than row 0 makes Assert.Same prove that the detail page receives the exact
        // object tapped, not just the first row.
        report.PushReportDetailCommand.Execute(engineOn[1]);
        var detail = app.WaitForPage<MachineVehicleDetailPage>().ViewModel.MachineVehicleResponse;
        Assert.Same(engineOn[1], detail);
        Assert.Equal(report.VehicleSelect.VehiclePlate, detail.VehiclePlate);

        // The test expects status key 2 with a 60-minute floor to leave only runs with no fuel
        // consumed, each lasting at least an hour. WaitFor polls, because the search runs between
        // the test's steps.
        report.DisplayFilter([new ReportFilterParameter { Key = "SelectedStatusEngine", ValueFilter = new ComboboxModel { Key = 2 } }, new ReportFilterParameter { Key = "MinutesCondition", ValueFilter = 60 }]);
        report.SearchDataCommand.Execute(null);
        AppFixture.WaitFor(() => !report.IsBusy && report.ListDatas.All(run => run.FuelConsumed == 0), "the engine-off runs");
        Assert.All(report.ListDatas, run => Assert.True(TimeSpan.Parse(run.NumberMinutesTurn) >= TimeSpan.FromMinutes(60)));
    }

    [UiFact]
    public void TemperatureTableListsTheReadingsKeepsTheWarmerOnesAndLeadsToTheDetailAndChart()
    {
        var page = Open<TemperatureReportPage>("ReportTableTemperature");
        var report = Search(page.ViewModel, 103, () => page.ViewModel.ListDatas?.Count > 1);
        var all = report.ListDatas.Count;
        Assert.Equal(Math.Min(10, all), ShownRows(page).Count);
        // Vehicle 103 has a sensor, so every row's sensor text ends in " 1".
        Assert.All(report.ListDatas, row => Assert.EndsWith(" 1", row.NumberOfSensorsSTR));

        report.PushReportDetailCommand.Execute(report.ListDatas[1]);
        Assert.Same(report.ListDatas[1], app.WaitForPage<TemperatureReportDetailPage>().ViewModel.SelectedRow);

        // The chart is opened by OrderNumber from a different row than the detail page. It must
        // load that row's vehicle and only readings from the day the row starts.
        var row = report.ListDatas[2];
        report.PushToChartCommand.Execute(row.OrderNumber);
        var chart = app.WaitForPage<TemperatureChartReportPage>().ViewModel;
        AppFixture.WaitFor(() => !chart.IsBusy && chart.ListDatas.Count > 1, "the day's chart");
        Assert.Equal(row.PrivateCode, chart.SelectedVehicle.PrivateCode);
        Assert.All(chart.ListDatas, reading => Assert.Equal(row.StartTime.Date, reading.Time.Date));

        // A -15 threshold must leave fewer rows than the unfiltered count saved in all.
        report.DisplayFilter([new ReportFilterParameter { Key = "Temp", ValueFilter = -15m }]);
        report.SearchDataCommand.Execute(null);
        AppFixture.WaitFor(() => !report.IsBusy && report.ListDatas.Count < all, "the warmer readings");

        // A temperature that is no number clears the threshold.
        ApplyFilter(report, view => view.FindByName<TextInputField>("temp").Text = "ấm");
        // -1000 is the value Temp holds once the threshold is cleared. The wait also needs the
        // search that follows to finish.
        AppFixture.WaitFor(() => report.Temp == -1000m && !report.IsBusy, "the threshold cleared");
    }

    [UiFact]
    public void TemperatureTableIsEmptyForAVehicleWithoutASensor()
    {
        var page = Open<TemperatureReportPage>("ReportTableTemperature");
        // Searching 103 first fills the table, so the search for 101 must actively empty it. A
        // wait for zero rows on a fresh page could pass before any search had run.
        Search(page.ViewModel, 103, () => page.ViewModel.ListDatas?.Count > 1);
        Search(page.ViewModel, 101, () => page.ViewModel.ListDatas?.Count == 0);
    }

    [UiFact]
    public void TemperatureChartDrawsTheSensorAsAZoneOrALineAndReadsThePointTouched()
    {
        var page = Open<TemperatureChartReportPage>("TemperatureChartPage");
        var chart = page.ViewModel;
        // The vehicle is handed in as the picker does, and yesterday is the day charted. The wait
        // needs at least two readings to draw a series.
        chart.OnNavigatedParameter(new NavigationParameters { { "Vehicle", Vehicle(106) } });
        chart.SelectedFromDate = DateTime.Today.AddDays(-1);
        chart.GetDataChartCommand.Execute(null);
        AppFixture.WaitFor(() => !chart.IsBusy && chart.ListDatas.Count > 1, "the readings");

        // The chart starts with one area series and the current display on the last reading.
        // SplineChangedCommand replaces it with a single line series.
        Assert.IsType<SplineAreaSeries>(chart.ChartSeries.Single());
        Assert.Same(chart.ListDatas[^1], chart.CurrentChartDisplay);
        chart.SplineChangedCommand.Execute(null);
        Assert.IsType<SplineSeries>(chart.ChartSeries.Single());

        // A touch at the chart's start stops the trackball on the first reading.
        AppFixture.Descendants(page.PageContent).OfType<SfCartesianChart>().Single().TrackballBehavior.Show(0, 0);
        var reading = chart.ListDatas[0];
        // Asking the store's route with the reading's time as both ends gives the single point
        // behind it. The reading must carry that point's temperature (compared as float?) and
        // speed.
        var touched = app.Store.Route(106, reading.Time, reading.Time).Single();
        Assert.Same(reading, chart.CurrentChartDisplay);
        Assert.Equal((float?)touched.Temperature, reading.Temperature);
        Assert.Equal(touched.Speed, reading.VelocityGPS);
        Assert.Equal([reading], chart.ListTemperature);
    }

    [UiFact]
    public void TemperatureChartAsksForAVehicleFirst()
    {
        var chart = Open<TemperatureChartReportPage>("TemperatureChartPage").ViewModel;
        // No vehicle has been passed in, so the command must stop at the select-vehicle message
        // and leave the readings empty.
        chart.GetDataChartCommand.Execute(null);
        AppFixture.WaitFor(() => AppFixture.Message == LocalizationResourceManager.Current["COMMON_MESSAGE_SELECTVEHICLE"], "the select-vehicle message");
        Assert.Empty(chart.ListDatas);
    }

    [UiFact]
    public void StationReportListsTheVisitsOfOneStationOrAll()
    {
        // Adds three stations at vehicle 101's positions at 08:30, 12:00 and 15:30 yesterday.
        var stations = AddStationsWhereParked(101, 8.5, 12, 15.5);
        try
        {
            var page = Open<StationDetailsReportPage>("StationDetailsPage");
            var report = Search(page.ViewModel, 101, () => page.ViewModel.ListDatas?.Count > 2);
            // The vehicle may also pass a seeded station today, as its route runs on.
            Assert.Equal(stations.Select(s => s.Name), report.ListDatas.Select(v => v.Name).Intersect(stations.Select(s => s.Name)));
            // The visits must fit on one pager page, so every row is shown.
            Assert.Equal(report.ListDatas.Count, ShownRows(page).Count);
            Assert.All(report.ListDatas, visit => Assert.True(visit.TimeOutStation > visit.TimeInStation));

            // Choosing the middle station (12:00) with a 30-minute minimum must leave exactly its
            // one visit.
            var station = report.ListLocationStations.Single(s => s.Value == stations[1].Name);
            report.DisplayFilter([new ReportFilterParameter { Key = "SelectedLocationStation", ValueFilter = station }, new ReportFilterParameter { Key = "NumberOfMinute", ValueFilter = 30 }]);
            report.SearchDataCommand.Execute(null);
            AppFixture.WaitFor(() => !report.IsBusy && report.ListDatas.Count == 1, "the station's visit");
            Assert.Equal(stations[1].Name, report.ListDatas[0].Name);
        }
        finally
        {
            stations.ForEach(s => app.Store.Landmarks.Remove(s));
        }
    }

    [UiFact]
    public void TripReportListsTheTripsBetweenStationsAndSumsThem()
    {
        var stations = AddStationsWhereParked(102, 8.5, 12, 15.5);
        try
        {
            var page = Open<TransportBusinessReportPage>("TransportBusinessPage");
            // Waits until the station list holds more than the three added stations, so the End
            // picker used below can find stations[2].
            AppFixture.WaitFor(() => page.ViewModel.ListLocations.Count > stations.Count, "the stations");
            var report = Search(page.ViewModel, 102, () => page.ViewModel.ListDatas?.Count > 1);
            var trips = report.ListDatas.ToList();
            // Three stations give two trips between them, and the first leaves yesterday at 09:00.
            Assert.Equal(2, trips.Count);
            Assert.Equal(DateTime.Today.AddDays(-1).AddHours(9), trips[0].StartTime);
            Assert.Equal(trips.Count, ShownRows(page).Count);
            // The GPS distance total is rounded to 2 decimals and suffixed with " km". For
            // example, 12.3 + 7.25 shows "19.55 km".
            Assert.Equal($"{Math.Round(trips.Sum(t => t.TotalKmGps), 2)} km", report.SummaryColumns.Single(c => c.ShowHideColumnKey == "TRANSPORTBUSSINESS_LABEL_TOTALKMGPS").SumValue);

            // A trip's images are the vehicle's snapshots of the trip, five minutes either side.
            report.PushToViewImageCommand.Execute(trips[0].OrderNumber);
            var images = app.WaitForPage<ListImageVehiclePage>();
            // Counts vehicle 102's snapshots from five minutes before the trip's start to five
            // minutes after its end. The taken > 0 check keeps the test from passing on two empty
            // lists.
            var taken = app.Store.CameraSnapshots.Count(s => s.VehicleId == 102 && s.Time >= trips[0].StartTime.AddMinutes(-5) && s.Time <= trips[0].EndTime.AddMinutes(5));
            AppFixture.WaitFor(() => taken > 0 && images.ViewModel.Total == taken, "the trip's snapshots");
            // Pops the modal image page without animation and waits for the report page to be on
            // top again before the next command.
            AppFixture.Await(images.Navigation.PopModalAsync(false));
            app.WaitForPage<TransportBusinessReportPage>();

            // A trip's route replays the vehicle's route over the trip.
            report.PushToViewRouteCommand.Execute(trips[0].OrderNumber);
            var trip = app.WaitForPage<RouteReportPage>().ViewModel;
            // The replayed route must have as many points as the store's route between the trip's
            // start and end.
            AppFixture.WaitFor(() => !trip.IsBusy && trip.ListRoute.Count == app.Store.Route(102, trips[0].StartTime, trips[0].EndTime).Count, "the trip's route");
            app.CloseAll();

            var to = report.ListLocations.Single(l => l.Value == stations[2].Name);
            // Filtering on the last station as the destination must leave one trip, the second
            // one, recognised by its start time.
            report.DisplayFilter([new ReportFilterParameter { Key = "SelectedLocationEnd", ValueFilter = to }]);
            report.SearchDataCommand.Execute(null);
            AppFixture.WaitFor(() => !report.IsBusy && report.ListDatas.Count == 1, "the trip to the last station");
            Assert.Equal(trips[1].StartTime, report.ListDatas[0].StartTime);

            // An empty distance field applies its reset value.
            ApplyFilter(report, view => (view.FindByName<TextInputField>("minKm").Text, view.FindByName<TextInputField>("maxKm").Text) = ("5", ""));
            // The typed 5 is kept as the minimum, and the empty maximum takes 1000.
            AppFixture.WaitFor(() => report.MinKm == 5 && report.MaxKm == 1000 && !report.IsBusy, "the distances applied");
        }
        finally
        {
            stations.ForEach(s => app.Store.Landmarks.Remove(s));
        }
    }

    [UiFact]
    public void DriverBehaviourReportCountsEachBehaviourAndKeepsTheOneAsked()
    {
        var page = Open<DriverBehaviorSummaryReportPage>("DriverBehaviorSummaryReportPage");
        // Waits for more than one table row and for a chart with a nonzero total, because both are
        // compared below.
        var report = Search(page.ViewModel, 101, () => page.ViewModel.ListDataSearch?.Count > 1 && page.ViewModel.ChartData?.Sum(slice => slice.Value) > 0);
        // Uses the report's own FromDate and ToDate, so the expected counts cover the same range
        // as the search.
        var events = app.Store.AiCamEvents.Where(e => e.VehicleId == 101 && e.Time >= report.FromDate && e.Time <= report.ToDate).ToList();

        Assert.Equal(events.Count, report.TotalViolate);
        Assert.Equal(events.Count(e => e.Type == AICAMEventType.Doze), report.TotalDoze);
        // The chart's slices, the table's per-row counts and the total must all agree with the
        // store's event count.
        Assert.Equal(report.TotalViolate, report.ChartData.Sum(slice => slice.Value));
        Assert.Equal(report.ListDataSearch.Sum(row => row.CountViolation), report.TotalViolate);
        AppFixture.WaitFor(() => report.ListDriverData.Count > 1, "the drivers to filter by");

        // The behaviour is set on the report's Filter object and handed back under FilterParams.
        // Afterwards doze must drop to zero, and only smoking rows may remain, matching the
        // store's smoking count over the earlier range.
        report.Filter.BehaviorType = AICAMEventType.Smoking;
        report.DisplayFilter([new ReportFilterParameter { Key = "FilterParams", ValueFilter = report.Filter }]);
        report.SearchDataCommand.Execute(null);
        AppFixture.WaitFor(() => !report.IsBusy && report.TotalDoze == 0, "the smoking events");
        Assert.Equal(events.Count(e => e.Type == AICAMEventType.Smoking), report.TotalViolate);
        Assert.All(report.ListDataSearch, row => Assert.Equal(AICAMEventType.Smoking, row.BehaviorType));
    }

    /// <summary>
    /// Opens the report's filter sheet, fills its fields and applies them, as a user does.
    /// </summary>
    private static void ApplyFilter(ReportGpsViewModelBase report, Action<ContentView> fill)
    {
        // Waits until the sheet's view is bound to its view model, so fill can find the named
        // fields.
        report.OpenPopupFilterCommand.Execute(null);
        AppFixture.WaitFor(() => report.FilterView?.BindingContext is BottomSheetFilterViewModel, "the filter sheet");
        // The fields are filled on the view before AcceptFilterCommand applies them.
        fill(report.FilterView);
        ((BottomSheetFilterViewModel)report.FilterView.BindingContext).AcceptFilterCommand.Execute(null);
    }

    /// <summary>
    /// Signs in and taps the Home tab's menu item of the key.
    /// </summary>
    private T Open<T>(string menuKey) where T : Page
    {
        // SignIn returns the main tab page, whose first child is Home.
        var home = ((HomePage)app.SignIn().Children[0]).ViewModel;
        home.TapItemMenuCommand.Execute(new MenuItemRespone { MenuKey = menuKey });
        return app.WaitForPage<T>();
    }

    private Vehicle Vehicle(long vehicleId)
    {
        // Single throws if the store has no vehicle with that id.
        var car = app.Store.Vehicles.Single(v => v.Id == vehicleId);
        return new Vehicle { VehicleId = car.Id, VehiclePlate = car.Plate, PrivateCode = car.PrivateCode };
    }

    /// <summary>
    /// Company stations where the vehicle stood parked yesterday at the hours given, each wide
    /// enough to hold the first minute of the next trip.
    /// </summary>
    private List<LandmarkData> AddStationsWhereParked(long vehicleId, params double[] hours)
    {
        var day = DateTime.Today.AddDays(-1);
        // New ids continue from the highest existing landmark id, so each added station gets a
        // unique id and a name built from it.
        var id = app.Store.Landmarks.Max(l => l.Id);
        var stations = hours.Select(hour => app.Store.Last(vehicleId, day.AddHours(hour)))
            .Select(point => new LandmarkData { Id = ++id, CompanyId = 1, GroupId = 1, Name = $"Trạm {id}", Lat = point.Lat, Lng = point.Lng, Radius = 1500, IsStation = true }).ToList();
        app.Store.Landmarks.AddRange(stations);
        return stations;
    }

    /// <summary>
    /// Picks the vehicle as the vehicle picker hands it back, takes the last 7 days and searches
    /// until the rows are on screen.
    /// </summary>
    private T Search<T>(T report, long vehicleId, Func<bool> found) where T : ReportGpsViewModelBase
    {
        report.OnNavigatedParameter(new NavigationParameters { { "Vehicle", Vehicle(vehicleId) } });
        report.CurrentTimeSelectType = 1;
        report.SearchDataCommand.Execute(null);
        // The caller's found condition tells this search's rows apart from whatever the list held
        // before, so IsBusy alone is not enough.
        AppFixture.WaitFor(() => !report.IsBusy && found(), "the report's rows");
        return report;
    }

    /// <summary>
    /// The rows the report's table shows: the pager's current page.
    /// </summary>
    private static List<object> ShownRows(GpsBaseContentPage page) =>
        AppFixture.Descendants(page.PageContent).OfType<SfDataPager>().Single().PagedSource.Cast<object>().ToList();
}
