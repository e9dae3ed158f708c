/*
 * Drives the app's route replay, directions and delivery-photo screens through their view-model
 * commands and checks what they show against the data in the fixture's Store. Each test signs in,
 * reaches a page from the menu, and moves between pages by executing a command and then waiting
 * with WaitForPage for the page that should come up. Asynchronous loads are awaited with
 * AppFixture.WaitFor on view-model state rather than with fixed delays. Validation is checked
 * through the last message in AppFixture.Message, and confirmation dialogs are answered by Accept.
 * The delivery test deletes the delivery it adds and checks that the company's count is back where
 * it started.
 */
using Mopups.Services;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Core.Views;
using PelleNix.GoogleMaps;
using Map = PelleNix.GoogleMaps.Map;
using PelleNix.Localization;
using SylaLor.Core;
using SylaLor.Core.Constant;
using SylaLor.Core.Features;
using SylaLor.Core.Helper;
using SylaLor.Core.Interfaces;
using SylaLor.Core.Widgets;
using SylaLor.Entities.Constant;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using ItemTappedEventArgs = Syncfusion.Maui.ListView.ItemTappedEventArgs;

namespace SylaLor.Tests.Jobs;

/// <summary>
/// Replaying a vehicle's route, directions by points and by a vehicle's route, and
/// the delivery photos, against the tracking server's stand-in.
/// </summary>
[Collection("App")]
public class RouteJobTests(AppFixture app)
{
    [UiFact]
    public void DeliveryPhotosAreListedSearchedAddedChangedAndDeleted()
    {
        // Open signs in and taps the menu item with this key on the home page, so the test begins
        // from a fresh sign-in.
        var list = Open<ListDeliveryPhotoPage>("ListDeliveryPhotoPage").ViewModel;
        var deliveries = app.Store.Deliveries.Where(d => d.CompanyId == 1).ToList();
        // Besides matching the company's deliveries in the store, the wait requires more than one
        // delivery, so a company with one delivery or none never satisfies it.
        AppFixture.WaitFor(() => list.ListDeliveryPhoto.Count == deliveries.Count && deliveries.Count > 1, "the company's deliveries");
        var note = deliveries[0].Note;
        // The expected count is the number of deliveries whose note equals the searched text
        // exactly.
        list.SearchDeliveryPhotoCommand.Execute(new TextChangedEventArgs("", note));
        AppFixture.WaitFor(() => list.ListDeliveryPhoto.Count == deliveries.Count(d => d.Note == note), "the deliveries searched");
        // An empty new text must bring back the full list, the same count as before the search.
        list.SearchDeliveryPhotoCommand.Execute(new TextChangedEventArgs(note, ""));
        AppFixture.WaitFor(() => list.ListDeliveryPhoto.Count == deliveries.Count, "every delivery again");

        // Saving before any photo is picked must stop with the select-photo message, formatted
        // with 1 and 5.
        list.AddDeliveryPhotoCommand.Execute(null);
        var page = app.WaitForPage<ModifyDeliveryPhotoPage>();
        var add = page.ViewModel;
        add.SaveDeliveryPhotoCommand.Execute(null);
        Assert.Equal(string.Format(LocalizationResourceManager.Current["DELIVERYPHOTO_MESSAGE_SELECT_PHOTO"], 1, 5), AppFixture.Message);

        // CreateDirectory also returns an existing folder, and the GUID in the file name keeps
        // each run's file distinct from the ones before it.
        var album = Directory.CreateDirectory(Path.Combine(FileSystem.AppDataDirectory, "Pictures")).FullName;
        File.WriteAllBytes(Path.Combine(album, $"delivery-{Guid.NewGuid():N}.png"), Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGPYCwAAvwC+p6qWKwAAAABJRU5ErkJggg=="));
        add.SelectImageCommand.Execute(null);
        // The pick must leave exactly one path, the count the saved delivery's image list is
        // checked against later.
        AppFixture.WaitFor(() => add.ListPhotoPath.Count == 1, "the photo picked");

        // The vehicle picker is opened through the TappedCommand of the only VehicleCombobox found
        // in the page's visual tree.
        AppFixture.Descendants(page.PageContent).OfType<VehicleCombobox>().Single().TappedCommand.Execute(null);
        var lookup = app.WaitForPage<VehicleLookUpPage>().ViewModel;
        var car = app.Store.Vehicles.First(v => v.CompanyId == 1);
        // Lookup rows are matched to the store vehicle by VehicleId against its Id.
        lookup.TapListVehicleCommand.Execute(new ItemTappedEventArgs(lookup.ListVehicle.Single(v => v.VehicleId == car.Id)));
        // Waiting for the form again makes sure the lookup has closed before the selected vehicle
        // is read.
        app.WaitForPage<ModifyDeliveryPhotoPage>();
        Assert.Equal(car.PrivateCode, add.SelectedVehicle.PrivateCode);

        add.SelectDeliveryOnCompanyPointCommand.Execute(null);
        var points = app.WaitForPage<SelectDeliveryOnCompanyPointPage>().ViewModel;
        // The point list is expected to hold exactly the company's landmarks that have no polygon.
        var landmarks = app.Store.Landmarks.Where(l => l.CompanyId == 1 && l.Polygon.Count == 0).ToList();
        AppFixture.WaitFor(() => points.ListDeliveryOnCompanyPoint.Count == landmarks.Count && landmarks.Count > 1, "the company's points");
        // Index 1 is safe because the wait above requires more than one point.
        var point = points.ListDeliveryOnCompanyPoint[1];
        points.SelectDeliveryOnCompanyPointCommand.Execute(new ItemTappedEventArgs(point));
        app.WaitForPage<ModifyDeliveryPhotoPage>();
        // The address is filled in after the selection, so it is waited for before the landmark id
        // is compared.
        AppFixture.WaitFor(() => !string.IsNullOrEmpty(add.SelectedLocation.Address), "the point's address");
        Assert.Equal(point.PK_LandmarkID, add.SelectedLocation.PK_LandmarkID);
        add.Note = "Giao 5 kiện hàng tại kho";
        add.SaveDeliveryPhotoCommand.Execute(null);

        // The list page's view model is read again from the page that comes back after the save.
        list = app.WaitForPage<ListDeliveryPhotoPage>().ViewModel;
        AppFixture.WaitFor(() => list.ListDeliveryPhoto.Any(d => d.Note == "Giao 5 kiện hàng tại kho"), "the new delivery in the list");
        var added = list.ListDeliveryPhoto.Single(d => d.Note == "Giao 5 kiện hàng tại kho");
        Assert.Equal(car.Id, added.FK_VehicleID);
        // One picked photo gives one image URL on the saved delivery.
        Assert.Single(added.ListImageUrl);

        // Editing reopens the same form page, already holding the delivery's vehicle.
        list.EditDeliveryPhotoCommand.Execute(added);
        var edit = app.WaitForPage<ModifyDeliveryPhotoPage>().ViewModel;
        Assert.Equal(car.PrivateCode, edit.SelectedVehicle.PrivateCode);
        edit.SelectDeliveryOnMapCommand.Execute(null);
        var onMap = app.WaitForPage<SelectDeliveryOnMapPage>();
        // Moving the map camera sets the position that the select command then takes; the check
        // below allows 0.001 degrees of difference.
        AppFixture.Descendants(onMap.PageContent).OfType<Map>().Single().MoveCamera(CameraUpdateFactory.NewPositionZoom(new Position(21.0245, 105.8412), 15));
        onMap.ViewModel.SelectDeliveryOnMapCommand.Execute(null);
        app.WaitForPage<ModifyDeliveryPhotoPage>();
        AppFixture.WaitFor(() => Math.Abs(edit.SelectedLocation.Lat - 21.0245) < 0.001 && !string.IsNullOrEmpty(edit.SelectedLocation.Address), "the point on the map");
        edit.Note = "Giao 6 kiện hàng tại kho";
        edit.SaveDeliveryPhotoCommand.Execute(null);
        list = app.WaitForPage<ListDeliveryPhotoPage>().ViewModel;
        // The delivery is found by its id, since its note has changed.
        AppFixture.WaitFor(() => list.ListDeliveryPhoto.Any(d => d.PK_DeliveryHistoryID == added.PK_DeliveryHistoryID && d.Note == "Giao 6 kiện hàng tại kho"), "the changed note");
        // The latitude is compared to 3 decimal places.
        Assert.Equal(21.0245, list.ListDeliveryPhoto.Single(d => d.PK_DeliveryHistoryID == added.PK_DeliveryHistoryID).Latitude, 3);

        // Deleting asks for confirmation, which Accept answers; afterwards the list is back to the
        // starting count and the store no longer holds the id.
        list.DeleteDeliveryPhotoCommand.Execute(list.ListDeliveryPhoto.Single(d => d.PK_DeliveryHistoryID == added.PK_DeliveryHistoryID));
        Accept();
        AppFixture.WaitFor(() => list.ListDeliveryPhoto.Count == deliveries.Count, "the list without the deleted delivery");
        Assert.DoesNotContain(app.Store.Deliveries, d => d.Id == added.PK_DeliveryHistoryID);
    }

    [UiFact]
    public void AVehiclesRouteIsReplayedWithItsStopsAndListedPointByPoint()
    {
        // SignIn returns the main page whose children are the tabs searched below.
        var main = app.SignIn();
        AppFixture.Await(app.Resolve<INavigateMenuService>().OnTapMenu("RoutePage", null));
        var page = (RoutePage)main.Children.Single(c => c is RoutePage);
        // The tab must be current and have appeared before its commands are used.
        AppFixture.WaitFor(() => main.CurrentPage == page && HasAppeared(page), "the route tab");
        var route = page.ViewModel;
        // With no vehicle chosen, showing the history gives the no-data message.
        route.ShowListRouteHistoryCommand.Execute(null);
        Assert.Equal(LocalizationResourceManager.Current["COMMON_MESSAGE_NODATAJOINDAY"], AppFixture.Message);
        // The time choice passed as 4 is followed by a From later than To, which the date command
        // must reject with the start-before-end message.
        route.TimeSelectedCommand.Execute(4);
        route.FromDate = DateTime.Now;
        route.ToDate = DateTime.Now.AddHours(-2);
        route.DateSelectedCommand.Execute(route.ToDate);
        Assert.Equal(LocalizationResourceManager.Current["ROUTE_LABEL_STARTDATEMUSTSMALLERTHANENDDATE"], AppFixture.Message);

        // The range that choice 3 sets is read back from FromDate and ToDate for the store queries
        // below.
        route.TimeSelectedCommand.Execute(3);
        route.SelectVehicleRouterCommand.Execute(null);
        var lookup = app.WaitForPage<VehicleLookUpPage>().ViewModel;
        // The vehicle picked has more than one stopped point in the range, so stop pins can be
        // checked.
        var car = app.Store.VehiclesOf(1).First(v => app.Store.Route(v.Id, route.FromDate, route.ToDate).Count(p => p.Speed == 0) > 1);
        lookup.SearchVehicleCommand.Execute(new TextChangedEventArgs("", car.PrivateCode));
        AppFixture.WaitFor(() => lookup.ListVehicle.Count == 1, "the vehicle searched");
        lookup.TapListVehicleCommand.Execute(new ItemTappedEventArgs(lookup.ListVehicle[0]));
        var points = app.Store.Route(car.Id, route.FromDate, route.ToDate);
        // The route list holds one entry per store point, and IsBusy is waited off before anything
        // is read.
        AppFixture.WaitFor(() => route.ListRoute.Count == points.Count && !route.IsBusy, "the vehicle's route");
        Assert.Equal(car.PrivateCode, route.VehicleSelect.PrivateCode);
        Assert.Equal(points.Count, route.Polylines.Single().Positions.Count);
        // DateKm must equal the odometer difference between the last and first point, within 0.01.
        Assert.Equal(points[^1].Km - points[0].Km, route.DateKm, 0.01);
        Assert.Equal(points[0].Lat, route.CurrentRoute.Lat, 0.00001);
        // Stops are runs of zero speed: a stopped point counts when it is the first or its
        // predecessor moved; speeds 0, 0, 30, 0, 5 give stops at indexes 0 and 3, so 2.
        var stops = points.Where((p, i) => p.Speed == 0 && (i == 0 || points[i - 1].Speed != 0)).Count();
        // There must be more than three pins and at least three more pins than stops.
        Assert.True(stops <= route.Pins.Count - 3 && route.Pins.Count > 3);

        // One tap of the speed command sets PlaySpeed to 2.
        route.ChangeSpeedCommand.Execute(null);
        Assert.Equal(2, route.PlaySpeed);
        route.WatchVehicleCommand.Execute(null);
        route.PlayStopCommand.Execute(null);
        // Playback runs until it reaches index 4, then the same command stops it.
        AppFixture.WaitFor(() => route.PlayCurrent >= 4, "the playback to move on");
        route.PlayStopCommand.Execute(null);
        Assert.False(route.IsPlaying);
        // After stopping, CurrentRoute is the ListRoute entry at the PlayCurrent index.
        Assert.Same(route.ListRoute[(int)route.PlayCurrent], route.CurrentRoute);
        Assert.True(route.IsWatching);

        route.ShowListRouteHistoryCommand.Execute(null);
        var list = app.WaitForPage<RouteListPage>().ViewModel;
        // The point-by-point list holds as many rows as the store route, at least one with the
        // stopping state text.
        AppFixture.WaitFor(() => list.ListVehicleRoute?.Count == points.Count, "the route's points");
        Assert.Contains(list.ListVehicleRoute, p => p.StateText == LocalizationResourceManager.Current["ONLINE_LABEL_STATUSCARSTOPING"]);

        // A report's trip opens the playback on the trip's range, as the transport report does.
        app.CloseAll();
        // The trip runs from the first point's time to the middle point's; with 10 points that is
        // index 5.
        var (from, to) = (points[0].Time, points[points.Count / 2].Time);
        var navigation = app.Resolve<INavigationService>();
        // The navigation service is given the main page's Navigation so the report page is pushed
        // on its stack.
        navigation.Navigation = main.Navigation;
        // The report page receives the range as a ReportDate tuple and the vehicle already
        // selected.
        AppFixture.Await(navigation.NavigateAsync(PageName.RouteReport, new NavigationParameters { { "ReportDate", Tuple.Create(from, to) }, { "Vehicle", route.VehicleSelect } }, true));
        var trip = app.WaitForPage<RouteReportPage>().ViewModel;
        // The trip's list must match the store route over the trip's range.
        AppFixture.WaitFor(() => trip.ListRoute.Count == app.Store.Route(car.Id, from, to).Count && !trip.IsBusy, "the trip's route");
        // A range handed in this way is marked as the OtherTime choice.
        Assert.Equal((int)TimeRouteType.OtherTime, trip.CurrentTimeSelectType);
    }

    [UiFact]
    public void DirectionsBetweenTwoPointsAreFoundBookmarkedAndWorkedOutForAVehicleType()
    {
        var direction = Open<DirectionPage>("DirectionPage").ViewModel;
        var points = direction.FindByPointViewModel;
        // Asking for directions before both points are chosen gives the select-points message.
        points.GetDirectionRouteByPointCommand.Execute(null);
        Assert.Equal(LocalizationResourceManager.Current["DIRECTION_MESSAGE_SELECTPOINTS"], AppFixture.Message);

        points.SelectStartLocationCommand.Execute(null);
        // The starting point is taken from the company's landmarks through the location chooser.
        app.WaitForPage<SelectLocationPage>().ViewModel.SelectLandmarkLocationCommand.Execute(null);
        var landmarks = app.WaitForPage<SelectLandmarkLocationPage>().ViewModel;
        AppFixture.WaitFor(() => landmarks.ListLandmarkLocation.Count > 1, "the company's landmarks");
        var landmark = landmarks.ListLandmarkLocation[0];
        landmarks.SelectLandmarkLocationCommand.Execute(new ItemTappedEventArgs(landmark));
        app.WaitForPage<DirectionPage>();
        // A landmark start shows the landmark's name as its address.
        AppFixture.WaitFor(() => points.SelectedStartLocation.Address == landmark.Name, "the starting point");

        points.SelectEndLocationCommand.Execute(null);
        // The destination is taken from a vehicle's location, index 1 of the list that must hold
        // more than one.
        app.WaitForPage<SelectLocationPage>().ViewModel.SelectVehicleLocationCommand.Execute(null);
        var vehicles = app.WaitForPage<SelectVehicleLocationPage>().ViewModel;
        AppFixture.WaitFor(() => vehicles.ListVehicleLocation.Count > 1, "the vehicles");
        var car = vehicles.ListVehicleLocation[1];
        vehicles.SelectVehicleLocationCommand.Execute(new ItemTappedEventArgs(car));
        app.WaitForPage<DirectionPage>();
        AppFixture.WaitFor(() => !string.IsNullOrEmpty(points.SelectedEndLocation.Address), "the destination's address");
        // The destination keeps the vehicle's latitude exactly.
        Assert.Equal(car.Lat, points.SelectedEndLocation.Lat);

        // Bookmarking the start must add a store bookmark for the signed-in user under the
        // landmark's name.
        points.ChangeBookmarkStartLocationStatusCommand.Execute(null);
        AppFixture.WaitFor(() => points.IsBookmarkStartLocation, "the bookmarked starting point");
        Assert.Contains(app.Store.Bookmarks, b => b.UserId == SessionStorage.User.UserId && b.AddressName == landmark.Name);

        points.GetDirectionRouteByPointCommand.Execute(null);
        AppFixture.WaitFor(() => points.IsShowBoxDetail, "the directions");
        var found = points.DirectionDetail;
        // On this tab the total fee is the fuel fee plus the toll fee.
        Assert.True(found.TotalDistance > 0 && found.TotalFee == found.TotalFuelFee + found.TotalTollFee);
        // The drawn line has one position per segment.
        Assert.Equal(found.Segments.Count, points.Polylines.Single().Positions.Count);

        points.PushDirectionDetailCommand.Execute(null);
        var detail = app.WaitForPage<DirectionDetailForPointPage>().ViewModel;
        // The detail lists one row fewer than there are segments; 5 segments give 4 rows.
        Assert.Equal(found.Segments.Count - 1, detail.ListDirectionRouteDetail.Count);
        detail.SelectVehicleTypeCommand.Execute(null);
        var types = app.WaitForPage<SelectVehicleTypePage>().ViewModel;
        // The vehicle types shown must be all the store's types, more than one.
        AppFixture.WaitFor(() => types.ListVehicleType.Count == app.Store.VehicleTypes.Count && types.ListVehicleType.Count > 1, "the vehicle types");
        var type = types.ListVehicleType[^1];
        types.SelectVehicleTypeCommand.Execute(new ItemTappedEventArgs(type));
        app.WaitForPage<DirectionDetailForPointPage>();
        // The detail's directions are replaced once worked out again, so the wait compares against
        // the earlier result.
        AppFixture.WaitFor(() => detail.DirectionDetail != found && !detail.IsBusy, "the directions for the vehicle type");
        Assert.Equal(type.Name, detail.SelectedVehicleType.Name);
        // Fuel is the type's FuelPerKm times the total distance, within 0.1.
        Assert.Equal(app.Store.VehicleTypes.Single(t => t.Id == type.Id).FuelPerKm * detail.DirectionDetail.TotalDistance, detail.DirectionDetail.TotalFuel, 0.1);
        detail.GoBackCommand.Execute(null);
        app.WaitForPage<DirectionPage>();
        // Going back hands the same detail object to the points tab, along with the chosen vehicle
        // type.
        AppFixture.WaitFor(() => points.DirectionDetail == detail.DirectionDetail, "the worked out directions on the points tab");
        Assert.Equal(type.Id, points.SelectedVehicleType.Id);

        // Swapping moves the landmark and its bookmark flag from the start to the end.
        points.SwapLocationCommand.Execute(null);
        Assert.Equal(landmark.Name, points.SelectedEndLocation.Address);
        Assert.True(points.IsBookmarkEndLocation && !points.IsBookmarkStartLocation);
        points.SelectStartLocationCommand.Execute(null);
        app.WaitForPage<SelectLocationPage>().ViewModel.FindLocationCommand.Execute(null);
        var search = app.WaitForPage<FindLocationPage>().ViewModel;
        // The place search runs on the text change; index 1 needs more than one result.
        search.FindLocationCommand.Execute(new TextChangedEventArgs("", "Hà Nội"));
        AppFixture.WaitFor(() => search.ListLocation?.Count > 1, "the places found");
        var place = search.ListLocation[1];
        search.SelectLocationCommand.Execute(new ItemTappedEventArgs(place));
        app.WaitForPage<DirectionPage>();
        // A searched place shows its RoadName as the starting address.
        AppFixture.WaitFor(() => points.SelectedStartLocation.Address == place.RoadName, "the place found as the starting point");

        points.SelectEndLocationCommand.Execute(null);
        app.WaitForPage<SelectLocationPage>().ViewModel.SelectOnMapLocationCommand.Execute(null);
        var onMap = app.WaitForPage<SelectOnMapLocationPage>();
        // The destination is picked on the map by moving its camera before the select command.
        AppFixture.Descendants(onMap.PageContent).OfType<Map>().Single().MoveCamera(CameraUpdateFactory.NewPositionZoom(new Position(21.0245, 105.8412), 15));
        onMap.ViewModel.SelectOnMapLocationCommand.Execute(null);
        app.WaitForPage<DirectionPage>();
        AppFixture.WaitFor(() => !string.IsNullOrEmpty(points.SelectedEndLocation.Address), "the address of the point on the map");
        Assert.Equal(21.0245, points.SelectedEndLocation.Lat, 3);
        points.GetDirectionRouteByPointCommand.Execute(null);
        // The new directions must differ from the earlier ones and start at the searched place's
        // latitude.
        AppFixture.WaitFor(() => points.IsShowBoxDetail && points.DirectionDetail != detail.DirectionDetail, "the directions between the new points");
        Assert.Equal(place.Lat, points.DirectionDetail.Segments[0].Lat, 3);
    }

    [UiFact]
    public void DirectionsAlongAVehiclesRouteAreFoundWithTheirCostsAndVehicleType()
    {
        var direction = Open<DirectionPage>("DirectionPage").ViewModel;
        var byRoute = direction.FindByRouteViewModel;
        // Asking for directions with no vehicle gives the select-vehicle message.
        byRoute.GetDirectionRouteByRouteCommand.Execute(null);
        Assert.Equal(LocalizationResourceManager.Current["COMMON_MESSAGE_SELECTVEHICLE"], AppFixture.Message);

        // The vehicle lookup offers only the vehicles of the groups chosen beside it.
        var car = app.Store.VehiclesOf(1).First(v => app.Store.Route(v.Id, DateTime.Now.AddDays(-1), DateTime.Now).Count > 10);
        byRoute.SelectVehicleGroupLookupCommand.Execute(null);
        var groups = app.WaitForPage<VehicleGroupLookUpPage>().ViewModel;
        AppFixture.WaitFor(() => groups.ListGroups.Count > 1, "the groups");
        // The group chosen is the first group of the picked vehicle, so that vehicle stays on
        // offer.
        groups.TapListGroupCommand.Execute(new ItemTappedEventArgs(groups.ListGroups.Single(g => g.PK_VehicleGroupID == car.GroupIds[0])));
        groups.ConfirmCommand.Execute(null);
        app.WaitForPage<DirectionPage>();
        byRoute.SelectVehicleLookupCommand.Execute(null);
        var lookup = app.WaitForPage<VehicleLookUpPage>().ViewModel;
        // The lookup must list exactly the company's vehicles in the chosen group.
        Assert.Equal(app.Store.VehiclesOf(1).Count(v => v.GroupIds.Contains(car.GroupIds[0])), lookup.ListVehicle.Count);
        lookup.TapListVehicleCommand.Execute(new ItemTappedEventArgs(lookup.ListVehicle.Single(v => v.VehicleId == car.Id)));
        app.WaitForPage<DirectionPage>();
        Assert.Equal(car.PrivateCode, byRoute.SelectedVehicle.PrivateCode);
        // A start after the end is rejected by the date command with the start-after-end message.
        byRoute.SelectedStartDate = DateTime.Now;
        byRoute.SelectedEndDate = DateTime.Now.AddHours(-3);
        direction.DateSelectedCommand.Execute(byRoute.SelectedEndDate);
        Assert.Equal(LocalizationResourceManager.Current["COMMON_REPORT_MESSAGE_STARTTIMEGREATERENDTIME"], AppFixture.Message);

        // The last day is used, the range in which the vehicle was picked for having more than 10
        // points.
        byRoute.SelectedStartDate = DateTime.Now.AddDays(-1);
        byRoute.SelectedEndDate = DateTime.Now;
        byRoute.GetDirectionRouteByRouteCommand.Execute(null);
        AppFixture.WaitFor(() => byRoute.IsShowBoxDetail, "the directions along the route");
        var found = byRoute.DirectionDetail;
        var route = app.Store.Route(car.Id, byRoute.SelectedStartDate, byRoute.SelectedEndDate);
        // The distance along the route is the odometer difference of the store points, within 0.1.
        Assert.Equal(route[^1].Km - route[0].Km, found.TotalDistance, 0.1);
        Assert.True(byRoute.Polylines.Single().Positions.Count > 2);

        byRoute.PushDirectionDetailCommand.Execute(null);
        var detail = app.WaitForPage<DirectionDetailForRoutePage>().ViewModel;
        // The wait covers both the legs, one fewer than the segments, and more than one expense
        // type.
        AppFixture.WaitFor(() => detail.ListDirectionRouteDetail.Count == found.Segments.Count - 1 && detail.ListExpensesType.Count > 1, "the route's legs and expense types");
        // Doubling the default price must double the fuel fee, which is TotalFuel times the price;
        // 10 fuel at 20000 gives 400000 after doubling.
        var price = detail.DefaulFuelPrice;
        detail.DefaulFuelPrice = price * 2;
        // A positive price makes sure the doubling changes the fee.
        Assert.True(price > 0);
        Assert.Equal(detail.DirectionDetail.TotalFuel * price * 2, detail.DirectionDetail.TotalFuelFee, 2);
        detail.SelectVehicleTypeCommand.Execute(null);
        var types = app.WaitForPage<SelectVehicleTypePage>().ViewModel;
        AppFixture.WaitFor(() => types.ListVehicleType.Count > 1, "the vehicle types");
        // Searching by the second type's name narrows the list to one, which is then chosen.
        types.SearchCommand.Execute(new TextChangedEventArgs("", types.ListVehicleType[1].Name));
        AppFixture.WaitFor(() => types.ListVehicleType.Count == 1, "the vehicle type searched");
        types.SelectVehicleTypeCommand.Execute(new ItemTappedEventArgs(types.ListVehicleType[0]));
        app.WaitForPage<DirectionDetailForRoutePage>();
        Assert.Equal(types.ListVehicleType[0].Name, detail.SelectedVehicleType.Name);
        detail.GoBackCommand.Execute(null);
        app.WaitForPage<DirectionPage>();
        // Going back carries the new fuel fee to the route tab.
        AppFixture.WaitFor(() => byRoute.DirectionDetail.TotalFuelFee == detail.DirectionDetail.TotalFuelFee, "the costs on the route tab");
        var shown = byRoute.DirectionDetail;
        // On this tab the total also includes the expenses fee, unlike the points tab.
        Assert.Equal(shown.TotalFuelFee + shown.TotalTollFee + shown.TotalExpensesFee, shown.TotalFee, 2);
    }

    /// <summary>
    /// Reads Page's non-public HasAppeared instance property by reflection; if the property is not
    /// found, GetProperty returns null and the GetValue call throws.
    /// </summary>
    private static bool HasAppeared(Page page) =>
        (bool)typeof(Page).GetProperty("HasAppeared", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!.GetValue(page)!;

    /// <summary>
    /// Signs in, taps the menu item with the given key on the home page, and waits for the page of
    /// type T.
    /// </summary>
    private T Open<T>(string menuKey) where T : Page
    {
        // The home page is the first child of the signed-in main page.
        var home = ((HomePage)app.SignIn().Children[0]).ViewModel;
        home.TapItemMenuCommand.Execute(new MenuItemRespone { MenuKey = menuKey });
        return app.WaitForPage<T>();
    }

    /// <summary>
    /// Answers the confirmation dialog shown with its accept button.
    /// </summary>
    private static void Accept()
    {
        // Waits until the topmost popup is a ConfirmPage, then runs the agree command of its view
        // model.
        AppFixture.WaitFor(() => MopupService.Instance.PopupStack.LastOrDefault() is ConfirmPage, "the confirmation dialog");
        ((ConfirmPageViewModel)MopupService.Instance.PopupStack.Last().BindingContext).AgreeCommand.Execute(null);
    }
}
