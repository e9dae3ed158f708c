/*
 * Fetches a vehicle's packed route history for a range, unpacks it into VehicleRoute points, and
 * draws a polyline with start, stop and end pins plus a moving vehicle pin. Playback is a slider
 * value over point indexes: PlayCurrent's change handler moves the vehicle pin, and a 500 ms timer
 * advances PlayCurrent by PlaySpeed while IsPlaying is set. Loading a new vehicle or range,
 * leaving the page, and opening the list or the lookup all stop playback first. DrawRoute resets
 * every piece of map and playback state, so it must run for each load, including empty ones.
 */
using PelleNix.Core.ViewModels;
using PelleNix.GoogleMaps;
using PelleNix.GoogleMaps.Behaviors;
using PelleNix.Localization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Helper;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// Route playback, for the route tab and for a report's trip: a vehicle's route in a time range
    /// drawn on the map with its start, end and stops, and a vehicle that replays it point by
    /// point at a chosen speed, the camera following it while watched.
    /// </summary>
    public partial class RouteViewModel : TabGpsViewModelBase
    {
        /// <summary>
        /// A gap between two reports longer than this is a signal loss.
        /// </summary>
        private static readonly TimeSpan SignalLossGap = TimeSpan.FromMinutes(30);

        /// <summary>
        /// ChangeSpeed cycles through these in order; each value is the number of points the
        /// vehicle moves per tick.
        /// </summary>
        private static readonly int[] PlaySpeeds = [1, 2, 4, 8];

        private readonly IVehicleRouteService _vehicleRouteService;
        private readonly IGpsSettingsService _gpsSettingsService;
        /// <summary>
        /// DrawRoute replaces this list whole; ShowPoint and the slider index into it.
        /// </summary>
        private List<VehicleRoute> listRoute = new();
        /// <summary>
        /// This stays null until the first non-empty route is drawn, and each draw makes a new pin.
        /// </summary>
        private Pin vehiclePin;
        /// <summary>
        /// While this is true, playback ticks go on but do not move the vehicle.
        /// </summary>
        private bool isDragging;

        [ObservableProperty]
        private Vehicle vehicleSelect = new();

        [ObservableProperty]
        private DateTime fromDate = DateTime.Now.AddHours(-1);

        [ObservableProperty]
        private DateTime toDate = DateTime.Now;

        [ObservableProperty]
        private int currentTimeSelectType;

        [ObservableProperty]
        private MapType googleMapType;

        [ObservableProperty]
        private bool isShowPhonePosition;

        [ObservableProperty]
        private Pin selectedPin;

        [ObservableProperty]
        private bool isWatching;

        /// <summary>
        /// The point under the vehicle pin during playback, or the route point of a tapped pin.
        /// </summary>
        [ObservableProperty]
        private VehicleRoute currentRoute;

        /// <summary>
        /// The Km of the last point, which is the distance covered across the range.
        /// </summary>
        [ObservableProperty]
        private double dateKm;

        [ObservableProperty]
        private bool isPlaying;

        [ObservableProperty]
        private string playStopImage = "ic_play";

        /// <summary>
        /// PlayMin, PlayMax and PlayCurrent form the slider over point indexes 0 to Count - 1.
        /// </summary>
        [ObservableProperty]
        private double playMin;

        [ObservableProperty]
        private double playMax;

        [ObservableProperty]
        private double playCurrent;

        [ObservableProperty]
        private int playSpeed = 1;

        public RouteViewModel(ViewModelBaseServices baseServices, IVehicleRouteService vehicleRouteService, IGpsSettingsService gpsSettingsService) : base(baseServices)
        {
            _vehicleRouteService = vehicleRouteService;
            _gpsSettingsService = gpsSettingsService;
        }

        public ObservableCollection<Pin> Pins { get; } = new();

        public ObservableCollection<Polyline> Polylines { get; } = new();

        public ObservableCollection<Polygon> Boundaries { get; } = new();

        public MoveCameraRequest MoveCameraRequest { get; } = new();

        public AnimateCameraRequest AnimateCameraRequest { get; } = new();

        /// <summary>
        /// The route points of the range, oldest first.
        /// </summary>
        public IReadOnlyList<VehicleRoute> ListRoute => listRoute;

        /// <summary>
        /// A report's trip opens with its range ("ReportDate") and vehicle; the tab opens on the
        /// range of the user's route time setting.
        /// </summary>
        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // Any stored value other than satellite gives the normal map.
            GoogleMapType = _gpsSettingsService.MapType == (int)MapType.Satellite ? MapType.Satellite : MapType.Normal;
            if (parameters.TryGetValue("ReportDate", out Tuple<DateTime, DateTime> range))
            {
                // A report's range is set directly, and the selector shows Other.
                CurrentTimeSelectType = (int)TimeRouteType.OtherTime;
                FromDate = range.Item1;
                ToDate = range.Item2;
            }
            else
            {
                // The saved route time setting is used as a selector index.
                SetTimeRange(MobileUserSettingHelper.RouteSettingTime);
            }
            if (parameters.TryGetValue("Vehicle", out Vehicle vehicle) && vehicle?.VehicleId > 0)
            {
                VehicleSelect = vehicle;
                LoadRoute();
            }
        }

        /// <summary>
        /// The vehicle picked in the vehicle lookup, or the vehicle the route tab is opened for.
        /// The route tab takes it only while it is the tab on screen.
        /// </summary>
        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            if (_pageService is RoutePage && !IsActive) return;
            if (parameters != null && parameters.TryGetValue("Vehicle", out Vehicle vehicle) && vehicle?.VehicleId > 0)
            {
                VehicleSelect = vehicle;
                LoadRoute();
            }
        }

        public override void OnNavigatedFrom()
        {
            base.OnNavigatedFrom();
            StopRoute();
        }

        /// <summary>
        /// Runs when PlayCurrent changes, whether from playback or from the slider. Fractional
        /// slider values are rounded and clamped to a point: with 10 points, 3.6 shows point 4 and
        /// 12 shows point 9.
        /// </summary>
        partial void OnPlayCurrentChanged(double value)
        {
            if (listRoute.Count == 0) return;
            ShowPoint((int)Math.Round(Math.Clamp(value, 0, listRoute.Count - 1)));
        }

        [RelayCommand]
        private void StopRoute()
        {
            // Only the flag changes here; a running timer ends on its next tick, when PlayNext
            // sees the flag.
            IsPlaying = false;
            PlayStopImage = "ic_play";
        }

        /// <summary>
        /// A segment of the time selector: the last 1, 4 or 8 hours, today, or the range of the
        /// date pickers (Other).
        /// </summary>
        [RelayCommand]
        private void TimeSelected(int index)
        {
            StopRoute();
            SetTimeRange(index);
            // Other only sets the type; the route loads once the date pickers report a valid
            // range.
            if (index != (int)TimeRouteType.OtherTime && VehicleSelect?.VehicleId > 0) LoadRoute();
        }

        [RelayCommand]
        private void DateSelected(object date)
        {
            // Equal dates are rejected too, as is an end date after now.
            if (FromDate >= ToDate)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["ROUTE_LABEL_STARTDATEMUSTSMALLERTHANENDDATE"]);
                return;
            }
            if (ToDate > DateTime.Now)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["ROUTE_LABEL_ENDDATELIMIT"]);
                return;
            }
            if (VehicleSelect?.VehicleId > 0) LoadRoute();
        }

        [RelayCommand]
        private void SelectVehicleRouter()
        {
            StopRoute();
            SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/VehicleLookUpPage"));
        }

        [RelayCommand]
        private void ShowListRouteHistory()
        {
            if (listRoute.Count == 0)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_NODATAJOINDAY"]);
                return;
            }
            StopRoute();
            // The list page gets a copy of the points.
            SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/RouteListPage", new NavigationParameters { { "VehicleRouteList", listRoute.ToList() } }));
        }

        [RelayCommand]
        private void PinClicked(PinClickedEventArgs args)
        {
            if (args?.Pin is null) return;
            args.Handled = true;
            SelectedPin = args.Pin;
            // Every pin drawn here carries a VehicleRoute in Tag, so tapping a stop or end pin
            // shows that point.
            if (args.Pin.Tag is VehicleRoute route) CurrentRoute = route;
        }

        [RelayCommand]
        private void PlayStop()
        {
            if (listRoute.Count == 0) return;
            if (IsPlaying)
            {
                StopRoute();
                return;
            }
            // Pressing play at the end starts again from the first point.
            if (PlayCurrent >= PlayMax) PlayCurrent = PlayMin;
            IsPlaying = true;
            PlayStopImage = "ic_pause";
            // PlayNext returns true while playback should go on, and false once it is stopped or
            // reaches the end.
            _platformService.DispatcherTimmer(TimeSpan.FromMilliseconds(500), PlayNext);
        }

        [RelayCommand]
        private void ChangeSpeed()
        {
            // An unknown speed gives IndexOf -1, which steps to 1; a speed of 8 wraps back to 1.
            PlaySpeed = PlaySpeeds[(Array.IndexOf(PlaySpeeds, PlaySpeed) + 1) % PlaySpeeds.Length];
        }

        [RelayCommand]
        private void DragStarted()
        {
            isDragging = true;
        }

        [RelayCommand]
        private void DragCompleted()
        {
            isDragging = false;
            // Snaps the dropped slider to a whole point index.
            PlayCurrent = Math.Round(PlayCurrent);
        }

        [RelayCommand]
        private void WatchVehicle()
        {
            IsWatching = !IsWatching;
            // Turning watching on jumps to the current point; after that, ShowPoint keeps the
            // camera on the vehicle.
            if (IsWatching && CurrentRoute is not null) MoveCameraRequest.MoveCamera(CameraUpdateFactory.NewPositionZoom(new Position(CurrentRoute.Lat, CurrentRoute.Lng), MobileSettingHelper.Mapzoom));
        }

        [RelayCommand]
        private void ChangeMapType()
        {
            GoogleMapType = GoogleMapType == MapType.Normal ? MapType.Satellite : MapType.Normal;
            // The choice is stored, so the next open starts with it.
            _gpsSettingsService.MapType = (int)GoogleMapType;
        }

        [RelayCommand]
        private void GetMylocation()
        {
            SafeExecute(async () =>
            {
                // Hiding needs no permission; showing happens only when the location permission
                // check passes.
                if (IsShowPhonePosition)
                {
                    IsShowPhonePosition = false;
                }
                else if (await PermissionHelper.CheckLocationPermissions())
                {
                    IsShowPhonePosition = true;
                }
            });
        }

        private void SetTimeRange(int index)
        {
            CurrentTimeSelectType = index;
            var now = DateTime.Now;
            // Other, or any index not listed here, keeps the current dates. Today covers the 24
            // hours up to now.
            switch ((TimeRouteType)index)
            {
                case TimeRouteType.OneHour:
                    (FromDate, ToDate) = (now.AddHours(-1), now);
                    break;
                case TimeRouteType.FourHour:
                    (FromDate, ToDate) = (now.AddHours(-4), now);
                    break;
                case TimeRouteType.EightHour:
                    (FromDate, ToDate) = (now.AddHours(-8), now);
                    break;
                case TimeRouteType.Today:
                    (FromDate, ToDate) = (now.AddHours(-24), now);
                    break;
            }
        }

        /// <summary>
        /// Checks the range with the server, then fetches the route and draws it; the playback
        /// starts over from the first point.
        /// </summary>
        private void LoadRoute()
        {
            StopRoute();
            // The vehicle and range are captured before the background work, so changes made while
            // it runs do not mix into the requests.
            var vehicle = VehicleSelect;
            var (from, to) = (FromDate, ToDate);
            RunOnBackground(async () =>
            {
                var check = await _vehicleRouteService.ValidateHistoryRoute(new ValidateHistoryRouteRequest { VehicleID = vehicle.VehicleId, VehiclePlate = vehicle.VehiclePlate, CompanyID = CurrentUserGoto.CompanyID, FromDate = from, ToDate = to });
                // An invalid range, or one without data, skips the history fetch and returns the
                // check with no history.
                if (check?.data is not { IsValid: true, HasData: true }) return (check?.data, (RouteHistoryResponse)null);
                var history = await _vehicleRouteService.GetVehicleRouteHistory(new RouteHistoryRequest { VehicleID = vehicle.VehicleId, VehiclePlate = vehicle.VehiclePlate, CompanyID = CurrentUserGoto.CompanyID, FromDate = from, ToDate = to });
                return (check.data, history);
            }, result =>
            {
                var (check, history) = result;
                // With no check result, the drawn route stays as it was and no message is shown.
                if (check is null) return;
                if (!check.IsValid)
                {
                    // An invalid range also keeps the drawn route; the message names the allowed
                    // number of days.
                    _displayMessage.ShowMessageError(string.Format(LocalizationResourceManager.Current["COMMON_REPORT_MESSAGE_DATELIMIT"], check.MaxDays));
                    return;
                }
                // A valid range with no data still goes to DrawRoute, which clears the map before
                // the no-data message shows.
                var route = history is null ? new List<VehicleRoute>() : ReadRoute(history.Values, vehicle.IconCode);
                DrawRoute(route);
                if (route.Count == 0) _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_NODATAJOINDAY"]);
            });
        }

        /// <summary>
        /// The packed history: the values per report, then each report's time (seconds since
        /// 1970), latitude and longitude (millionths of a degree), speed, heading, state bits and
        /// odometer (metres). Km counts from the range's first report.
        /// </summary>
        private static List<VehicleRoute> ReadRoute(List<int> values, IconCode iconCode)
        {
            var route = new List<VehicleRoute>();
            // values[0] is the record size; a size below 7 cannot hold the fields read below.
            if (values.Count == 0 || values[0] < 7) return route;
            var size = values[0];
            // Steps one record at a time from index 1 and drops a trailing partial record. With
            // size 7 and 15 values, records start at 1 and 8; a size of 9 would skip two extra
            // values per record.
            for (var i = 1; i + size <= values.Count; i += size)
            {
                // values[1 + 6] below is the first record's odometer, so Km is the distance from
                // the range's start: 120500 then 123750 gives 3.25 km.
                var odometer = values[i + 6];
                // DateTime.UnixEpoch is UTC, so Time has Utc kind. Coordinates are divided by a
                // million, so 10762622 becomes 10.762622.
                route.Add(new VehicleRoute
                {
                    Index = route.Count,
                    Time = DateTime.UnixEpoch.AddSeconds(values[i]),
                    Lat = values[i + 1] / 1e6,
                    Lng = values[i + 2] / 1e6,
                    Velocity = values[i + 3],
                    State = values[i + 5],
                    Km = Math.Round((odometer - values[1 + 6]) / 1000d, 2),
                    IconCode = iconCode,
                });
            }
            for (var i = 0; i < route.Count; i++)
            {
                // A point followed by a gap of more than 30 minutes is Offline, for example 10:00
                // then 10:45. Otherwise a speed of 0 is Idle and any other speed is Moving. The
                // last point is never Offline.
                var lost = i + 1 < route.Count && route[i + 1].Time - route[i].Time > SignalLossGap;
                route[i].StateType = lost ? StateType.Offline : route[i].Velocity == 0 ? StateType.Idle : StateType.Moving;
            }
            return route;
        }

        private void DrawRoute(List<VehicleRoute> route)
        {
            listRoute = route;
            Pins.Clear();
            Polylines.Clear();
            SelectedPin = null;
            CurrentRoute = null;
            // This state is reset before the early return, so an empty route clears the map and
            // leaves the slider at 0 to 0.
            DateKm = route.Count == 0 ? 0 : route[^1].Km;
            PlayMin = 0;
            PlayMax = Math.Max(route.Count - 1, 0);
            if (route.Count == 0) return;

            var line = new Polyline { StrokeColor = PelleNix.Core.Styles.AppColors.PrimaryColor, StrokeWidth = 4 };
            foreach (var point in route) line.Positions.Add(new Position(point.Lat, point.Lng));
            Polylines.Add(line);
            Pins.Add(new Pin { Label = LocalizationResourceManager.Current["COMMON_LABEL_FROMDATE"], Position = line.Positions[0], Tag = route[0], Icon = BitmapDescriptorFactory.FromResource("ic_start") });
            // A stop pin marks the first point of each run of Idle points: the states Moving,
            // Idle, Idle, Moving, Idle give stops at indexes 1 and 4.
            foreach (var stop in route.Where((p, i) => p.StateType == StateType.Idle && (i == 0 || route[i - 1].StateType != StateType.Idle)))
            {
                Pins.Add(new Pin { Label = stop.Time.ToString("HH:mm"), Position = new Position(stop.Lat, stop.Lng), Tag = stop, Icon = BitmapDescriptorFactory.FromResource("ic_stop") });
            }
            Pins.Add(new Pin { Label = LocalizationResourceManager.Current["COMMON_LABEL_TODATE"], Position = line.Positions[^1], Tag = route[^1], Icon = BitmapDescriptorFactory.FromResource("ic_end") });
            vehiclePin = new Pin { Label = VehicleSelect.PrivateCode, Position = line.Positions[0], Tag = route[0], Icon = BitmapDescriptorFactory.FromResource("ic_vehicleprocess") };
            Pins.Add(vehiclePin);
            // The setter fires the change handler only when the value changes, and it may already
            // be 0, so ShowPoint is called directly.
            PlayCurrent = 0;
            ShowPoint(0);
            MoveCameraRequest.MoveCamera(CameraUpdateFactory.NewPositionZoom(line.Positions[0], MobileSettingHelper.Mapzoom));
        }

        private void ShowPoint(int index)
        {
            // index must lie within listRoute; callers clamp it, or pass 0 on a non-empty route.
            CurrentRoute = listRoute[index];
            if (vehiclePin is null) return;
            vehiclePin.Position = new Position(CurrentRoute.Lat, CurrentRoute.Lng);
            vehiclePin.Tag = CurrentRoute;
            if (IsWatching) MoveCameraRequest.MoveCamera(CameraUpdateFactory.NewPositionZoom(vehiclePin.Position, MobileSettingHelper.Mapzoom));
        }

        /// <summary>
        /// One tick of the playback: the vehicle moves PlaySpeed points on; it stops at the end.
        /// </summary>
        private bool PlayNext()
        {
            if (!IsPlaying) return false;
            // Dragging keeps the timer alive without moving the vehicle.
            if (isDragging) return true;
            if (PlayCurrent >= PlayMax)
            {
                StopRoute();
                return false;
            }
            // With PlayMax 9, PlayCurrent 8 and speed 4, this gives 9, and the next tick stops
            // playback. The change handler then moves the vehicle pin.
            PlayCurrent = Math.Min(PlayCurrent + PlaySpeed, PlayMax);
            return true;
        }
    }
}
