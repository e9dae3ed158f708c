/*
 * Keeps the state of directions between two picked points and draws them on the map. The location
 * page is opened with a point type (start or end), and hands back the place for that point in
 * OnNavigatedParameter. A place without an address is reverse-geocoded in the background before it
 * replaces the point. GetDirectionRouteByPoint needs both points to have an address, and it shows
 * the result through the static ToDirectionDetail and Draw. FindByRouteViewModel reuses those two
 * statics. The detail page gets the directions, the points and the vehicle type, and can hand back
 * recomputed directions and a vehicle type.
 */
using PelleNix.Core.ViewModels;
using PelleNix.GoogleMaps;
using PelleNix.GoogleMaps.Behaviors;
using PelleNix.Service.Utilities;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Helper;
using SylaLor.Entities.RequestEntity;
using SylaLor.Service.IService;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The directions tab by points: a start and an end picked on the location page (current
    /// position, bookmark, recent place, map, vehicle, search or landmark), either bookmarked, and
    /// the directions between them drawn with their toll gates and the distance, tolls and fuel.
    /// </summary>
    public partial class FindByPointViewModel : GpsViewModelBase
    {
        /// <summary>
        /// The ComboboxType the location page is opened with and hands back: which point it fills.
        /// </summary>
        public const int StartLocationType = 1;
        /// <summary>
        /// Sent as ComboboxType to the location page and matched when it comes back. A returned
        /// type other than 1 or 2 is ignored.
        /// </summary>
        public const int EndLocationType = 2;

        private readonly IDirectionService _directionService;
        private readonly IGeocodeService _geocodeService;
        private readonly IGpsSettingsService _gpsSettingsService;
        private readonly IMapper _mapper;

        /// <summary>
        /// Starts as an empty place. Until a place is picked its Address is empty, so searching and
        /// bookmarking refuse it.
        /// </summary>
        [ObservableProperty]
        private VehicleAddress selectedStartLocation = new();

        [ObservableProperty]
        private VehicleAddress selectedEndLocation = new();

        [ObservableProperty]
        private bool isBookmarkStartLocation;

        [ObservableProperty]
        private bool isBookmarkEndLocation;

        /// <summary>
        /// Hidden whenever a point changes or the points are swapped, because the shown directions
        /// would no longer match them. Shown again only after new directions arrive.
        /// </summary>
        [ObservableProperty]
        private bool isShowBoxDetail;

        /// <summary>
        /// Toggled by GetCurrentLocation. It is turned on only after the location permission check
        /// passes.
        /// </summary>
        [ObservableProperty]
        private bool isShowPhonePosition;

        [ObservableProperty]
        private MapType mapType;

        [ObservableProperty]
        private Thickness mapPadding;

        [ObservableProperty]
        private DirectionRouteModel directionDetail = new();

        public FindByPointViewModel(ViewModelBaseServices baseServices, IDirectionService directionService, IGeocodeService geocodeService, IGpsSettingsService gpsSettingsService, IMapper mapper) : base(baseServices)
        {
            _directionService = directionService;
            _geocodeService = geocodeService;
            _gpsSettingsService = gpsSettingsService;
            _mapper = mapper;
        }

        public ObservableCollection<Pin> Pins { get; } = new();

        public ObservableCollection<Polyline> Polylines { get; } = new();

        public AnimateCameraRequest AnimateCameraRequest { get; } = new();

        /// <summary>
        /// The vehicle type the detail page last worked the directions out for.
        /// </summary>
        public VehicleTypeModel SelectedVehicleType { get; private set; } = new();

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // Only the stored satellite value gives a satellite map. Any other stored integer
            // falls back to normal.
            MapType = _gpsSettingsService.MapType == (int)MapType.Satellite ? MapType.Satellite : MapType.Normal;
        }

        /// <summary>
        /// A place picked for one of the points (its address looked up when it has none), or the
        /// directions the detail page worked out again.
        /// </summary>
        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            if (parameters is null) return;
            // A place counts only when both the location and its point type arrive together. The
            // bookmark flag goes with it to the same point.
            if (parameters.TryGetValue("Location", out VehicleAddress location) && parameters.TryGetValue("ComboboxType", out int type))
            {
                parameters.TryGetValue("IsBookmarkLocation", out bool isBookmark);
                if (type == StartLocationType)
                {
                    SelectedStartLocation = location;
                    IsBookmarkStartLocation = isBookmark;
                }
                else if (type == EndLocationType)
                {
                    SelectedEndLocation = location;
                    IsBookmarkEndLocation = isBookmark;
                }
                else
                {
                    return;
                }
                // A new point makes the shown directions stale, so the box is hidden even before
                // the address lookup finishes.
                IsShowBoxDetail = false;
                // A place with no address, for example one picked without a name, is looked up by
                // its coordinates. The lookup later replaces the point again.
                if (string.IsNullOrEmpty(location.Address)) GetAddress(location, type);
            }
            else if (parameters.TryGetValue("DirectionDetailForPoint", out DirectionRouteModel detail) && detail is not null)
            {
                // Only the model is replaced here. The pins and lines on the map stay as they were
                // last drawn.
                DirectionDetail = detail;
                if (parameters.TryGetValue("VehicleType", out VehicleTypeModel vehicleType) && vehicleType is not null) SelectedVehicleType = vehicleType;
            }
        }

        /// <summary>
        /// Reverse-geocodes the coordinates and writes back a new place with the same Lat/Lng and
        /// the returned text. A null response leaves Address null. Any type other than the start
        /// type writes the end point.
        /// </summary>
        private void GetAddress(VehicleAddress location, int type)
        {
            // The coordinates are sent as strings from their default ToString.
            RunOnBackground(async () => await _geocodeService.GetAddressByLatLng(CurrentUserGoto.CompanyID, location.Lat.ToString(), location.Lng.ToString()), response =>
            {
                var address = new VehicleAddress { Lat = location.Lat, Lng = location.Lng, Address = response?.data };
                if (type == StartLocationType) SelectedStartLocation = address;
                else SelectedEndLocation = address;
            }, false);
        }

        [RelayCommand]
        private void SelectStartLocation() => OpenSelectLocation(StartLocationType);

        [RelayCommand]
        private void SelectEndLocation() => OpenSelectLocation(EndLocationType);

        private void OpenSelectLocation(int type)
        {
            // The location page later returns Location, ComboboxType and IsBookmarkLocation, and
            // OnNavigatedParameter reads them.
            SafeExecute(async () => await _navigationService.NavigateAsync("SelectLocationPage", new NavigationParameters { { "ComboboxType", type } }, false));
        }

        /// <summary>
        /// Swaps the places and their bookmark flags as pairs, so each star stays with its own
        /// place.
        /// </summary>
        [RelayCommand]
        private void SwapLocation()
        {
            (SelectedStartLocation, SelectedEndLocation) = (SelectedEndLocation, SelectedStartLocation);
            (IsBookmarkStartLocation, IsBookmarkEndLocation) = (IsBookmarkEndLocation, IsBookmarkStartLocation);
            IsShowBoxDetail = false;
        }

        [RelayCommand]
        private void ChangeBookmarkStartLocationStatus() => ChangeBookmark(SelectedStartLocation, IsBookmarkStartLocation, value => IsBookmarkStartLocation = value);

        [RelayCommand]
        private void ChangeBookmarkEndLocationStatus() => ChangeBookmark(SelectedEndLocation, IsBookmarkEndLocation, value => IsBookmarkEndLocation = value);

        /// <summary>
        /// Bookmarks the place, or removes its bookmark; the star follows what the server did.
        /// </summary>
        private void ChangeBookmark(VehicleAddress location, bool isBookmark, Action<bool> setBookmark)
        {
            // A point without an address has nothing to bookmark, so no request is made.
            if (string.IsNullOrEmpty(location?.Address)) return;
            var request = new BookmarkLocationRequest { UserID = CurrentUserGoto.UserID, Latitude = location.Lat, Longtitude = location.Lng, AddressName = location.Address };
            // The flag captured at the call decides the action. A bookmarked place is deleted, and
            // an unbookmarked one is added.
            RunOnBackground(async () => isBookmark ? await _directionService.DeleteBookmarkLocation(request) : await _directionService.AddBookmarkLocation(request), response =>
            {
                // The star flips only when the server answers true. For example, a star that is on
                // stays on if the delete answers false or null.
                if (response?.data == true) setBookmark(!isBookmark);
            });
        }

        /// <summary>
        /// The directions between the two points for the chosen vehicle type; both points must be
        /// picked first.
        /// </summary>
        [RelayCommand]
        private void GetDirectionRouteByPoint()
        {
            // A point counts as picked only once it has an address. A point still waiting on its
            // geocode lookup is refused, as is a point never picked.
            if (string.IsNullOrEmpty(SelectedStartLocation?.Address) || string.IsNullOrEmpty(SelectedEndLocation?.Address))
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["DIRECTION_MESSAGE_SELECTPOINTS"]);
                return;
            }
            var request = new DirectionRouteByPointRequest
            {
                StartLat = SelectedStartLocation.Lat,
                StartLng = SelectedStartLocation.Lng,
                EndLat = SelectedEndLocation.Lat,
                EndLng = SelectedEndLocation.Lng,
                VehicleTypeID = SelectedVehicleType.Id,
                CompanyID = CurrentUserGoto.CompanyID,
                UserID = CurrentUserGoto.UserID,
            };
            // The vehicle type is the last one handed back by the detail page, or the empty model
            // before that.
            RunOnBackground(async () => await _directionService.GetListDirectionRouteByPoint(request), response =>
            {
                // A null response keeps the previous directions and the box as they were.
                if (response?.data is null) return;
                DirectionDetail = ToDirectionDetail(_mapper, response.data);
                // True adds a toll pin at each inner waypoint of the by-point directions.
                Draw(DirectionDetail, Pins, Polylines, AnimateCameraRequest, true);
                IsShowBoxDetail = true;
            });
        }

        [RelayCommand]
        private void PushDirectionDetail()
        {
            // The detail page gets the current directions, both places and the vehicle type. It
            // may return DirectionDetailForPoint and VehicleType.
            SafeExecute(async () => await _navigationService.NavigateAsync("DirectionDetailForPointPage", new NavigationParameters
            {
                { "DirectionDetail", DirectionDetail },
                { "StartLocation", SelectedStartLocation },
                { "EndLocation", SelectedEndLocation },
                { "VehicleType", SelectedVehicleType },
            }));
        }

        [RelayCommand]
        private void GetCurrentLocation()
        {
            SafeExecute(async () =>
            {
                // A second tap hides the phone position. Showing it needs the permission check to
                // pass, and a refusal leaves it hidden.
                if (IsShowPhonePosition) IsShowPhonePosition = false;
                else if (await PermissionHelper.CheckLocationPermissions()) IsShowPhonePosition = true;
            });
        }

        [RelayCommand]
        private void ChangeMapType()
        {
            // Flips between normal and satellite, then stores the integer value so that Initialize
            // restores it next time.
            MapType = MapType == MapType.Normal ? MapType.Satellite : MapType.Normal;
            _gpsSettingsService.MapType = (int)MapType;
        }

        /// <summary>
        /// The server's directions with the totals the screens show: km, the toll gates and their
        /// fees, fuel, and the sum of the costs.
        /// </summary>
        public static DirectionRouteModel ToDirectionDetail(IMapper mapper, DirectionRouteResponse response)
        {
            // Copies the response's properties onto a new model, then derives the totals the
            // screens show.
            var detail = mapper.MapProperties<DirectionRouteModel>(response);
            // Distance is divided by 1000 and rounded to two places, so 15250 gives 15.25.
            detail.TotalDistance = Math.Round(detail.Distance / 1000d, 2);
            // A null toll list gives zero gates and a zero toll fee.
            detail.TotalToll = detail.TollList?.Count ?? 0;
            detail.TotalTollFee = detail.TollList?.Sum(x => x.Tolls) ?? 0;
            // Adds the mapped fuel and expenses fees to the toll sum. For example, fuel 200, tolls
            // 50 and expenses 0 give 250.
            detail.TotalFee = detail.TotalFuelFee + detail.TotalTollFee + detail.TotalExpensesFee;
            return detail;
        }

        /// <summary>
        /// Draws the directions: a line through the waypoints, a pin at each end (and at each toll
        /// gate between points, which are the waypoints between them), and the camera on the start.
        /// </summary>
        public static void Draw(DirectionRouteModel detail, ObservableCollection<Pin> pins, ObservableCollection<Polyline> polylines, AnimateCameraRequest camera, bool tollWaypoints)
        {
            // Clears first, so each call replaces the previous drawing, including calls with no
            // segments, which leave the map empty.
            pins.Clear();
            polylines.Clear();
            var segments = detail.Segments ?? new List<DirectionRouteSegment>();
            // With no segments there is no line, no pin and no camera move.
            if (segments.Count == 0) return;
            var line = new Polyline { StrokeColor = PelleNix.Core.Styles.AppColors.PrimaryColor, StrokeWidth = 4 };
            foreach (var segment in segments) line.Positions.Add(new Position(segment.Lat, segment.Lng));
            polylines.Add(line);
            // The start pin takes the first segment's name and the line's first position.
            pins.Add(new Pin { Label = segments[0].Name, Position = line.Positions[0], Icon = BitmapDescriptorFactory.FromResource("ic_start") });
            // With tollWaypoints, every segment except the first and last becomes a toll pin. Four
            // segments give two toll pins, and one or two segments give none.
            foreach (var toll in tollWaypoints ? segments.Skip(1).SkipLast(1) : [])
            {
                pins.Add(new Pin { Label = toll.Name, Position = new Position(toll.Lat, toll.Lng), Icon = BitmapDescriptorFactory.FromResource("ic_toll") });
            }
            // With a single segment the end pin lands on the same position as the start pin.
            pins.Add(new Pin { Label = segments[^1].Name, Position = line.Positions[^1], Icon = BitmapDescriptorFactory.FromResource("ic_end") });
            // The camera animation is started and its task discarded, so Draw returns without
            // waiting for it.
            _ = camera.AnimateCamera(CameraUpdateFactory.NewPositionZoom(line.Positions[0], MobileSettingHelper.Mapzoom));
        }
    }
}
