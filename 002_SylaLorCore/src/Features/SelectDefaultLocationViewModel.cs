/*
 * Lets the user choose a default map position, zoom and map type. Initialize seeds the coordinates
 * and zoom from stored settings, and camera-idle events from the map keep them current through
 * UpdateMapInfo. GetCurrentLocation moves the camera to the device's position.
 * SelectDefaultLocation sends the values to the user service, stores them locally, sets IsDispose
 * and navigates back.
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.GoogleMaps;
using PelleNix.GoogleMaps.Behaviors;
using PelleNix.Localization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Helper;
using SylaLor.Core.Interfaces;
using SylaLor.Entities.RequestEntity;
using SylaLor.Service.IService;
using Microsoft.Maui.Devices.Sensors;

namespace SylaLor.Core.Features
{
    public partial class SelectDefaultLocationViewModel : GpsViewModelBase
    {
        private readonly IUserService _userService;
        private readonly IGpsSettingsService _gpsSettingsService;

        /// <summary>
        /// Not loaded in Initialize. Only ChangeMapType and the page's bindings change it.
        /// </summary>
        [ObservableProperty]
        private MapType mapType;

        [ObservableProperty]
        private double zoomLevel;

        [ObservableProperty]
        private bool isShowPhonePosition;

        /// <summary>
        /// Set just before leaving the page so that a GPS fix arriving late does not move the
        /// camera.
        /// </summary>
        [ObservableProperty]
        private bool isDispose;

        [ObservableProperty]
        private float latitude;

        [ObservableProperty]
        private float longitude;


        /// <summary>
        /// A single read-only instance, so AnimateCameraLocation always drives the same request
        /// object.
        /// </summary>
        public AnimateCameraRequest AnimateCameraRequest { get; } = new AnimateCameraRequest();

        public SelectDefaultLocationViewModel(
            ViewModelBaseServices baseServices,
            IUserService userService,
            IGpsSettingsService gpsSettingsService)
            : base(baseServices)
        {
            _userService = userService;

            _gpsSettingsService = gpsSettingsService;
        }


        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);

            // Coordinates are held as float from here on and are sent to the service in that form.
            Latitude = (float)MobileUserSettingHelper.LatCurrent;
            Longitude = (float)MobileUserSettingHelper.LngCurrent;
            ZoomLevel = MobileUserSettingHelper.Mapzoom;
        }

        [RelayCommand]
        private void ChangeMapType()
        {
            SafeExecute(() =>
            {
                // Every type other than Normal, including Hybrid, toggles back to Normal.
                if (MapType == MapType.Normal)
                {
                    MapType = MapType.Hybrid;
                }
                else
                {
                    MapType = MapType.Normal;
                }

                _gpsSettingsService.MapType = (int)MapType;
            });
        }

        [RelayCommand]
        private void GetCurrentLocation() => SafeExecute(async () =>
        {
            // Asks for the best accuracy, with a 10-second timeout.
            var request = new GeolocationRequest(GeolocationAccuracy.Best, TimeSpan.FromSeconds(10));

            var location = await Geolocation.Default.GetLocationAsync(request);

            // A null fix, or one arriving after IsDispose is set, is ignored.
            if (location != null && !IsDispose)
            {
                if (!IsShowPhonePosition)
                {                  
                    // This only switches the phone marker on; nothing here switches it off.
                    IsShowPhonePosition = !IsShowPhonePosition;
                }

                AnimateCameraLocation(location.Latitude, location.Longitude);
            }
        });

        /// <summary>
        /// Because this is async void, GetCurrentLocation does not wait for the animation. The zoom
        /// comes from MobileSettingHelper.Mapzoom, not from the current ZoomLevel.
        /// </summary>
        private async void AnimateCameraLocation(double lat, double lng)
        {
            await AnimateCameraRequest.AnimateCamera(CameraUpdateFactory.NewPositionZoom(new Position(lat, lng), MobileSettingHelper.Mapzoom));
        }

        [RelayCommand]
        private void UpdateMapInfo(CameraIdledEventArgs args)
        {
            // Camera events without a position leave the stored values unchanged.
            if (args != null && args.Position != null)
            {
                Latitude = (float)args.Position.Target.Latitude;

                Longitude = (float)args.Position.Target.Longitude;

                ZoomLevel = args.Position.Zoom;
            }
        }

        [RelayCommand]
        private void SelectDefaultLocation()
        {
            SafeExecute(async () =>
            {
                // The HUD object is disposed when the block exits, including through an exception.
                using (new HUDService())
                {
                    // The type code is 4 for Hybrid and 1 for anything else.
                    byte maptype = 1;

                    if (MapType == MapType.Hybrid)
                    {
                        maptype = 4;
                    }

                    // MapZoom is truncated by the byte cast, while the local MBMapZoom is rounded.
                    // For example, 15.7 is sent as 15 but stored as 16.
                    var result = await _userService.SetAdminUserSettings(new AdminUserSettingsRequest
                    {
                        FK_UserID = CurrentUserGoto.UserID,
                        Latitude = Latitude,
                        Longitude = Longitude,
                        MapType = maptype,
                        MapZoom = (byte)ZoomLevel,
                    });

                    if (result.data)
                    {
                        // The map-type service is updated only when the server reports success.
                        _gpsSettingsService.MapType = (int)MapType;

                        _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["DEFAULTLOCATION_MESSAGE_SUCCESS"]);
                    }
                    else
                    {
                        _displayMessage.ShowMessageError(LocalizationResourceManager.Current["DEFAULTLOCATION_MESSAGE_FAIL"]);
                    }

                    // Local settings are written whether or not the server call succeeded.
                    // Coordinates are rounded to two decimals, so 10.7769 is stored as 10.78.
                    MobileUserSettingHelper.Set<byte>("MBMapType", maptype);

                    MobileUserSettingHelper.Set<double>("MBLatitude", Math.Round((double)Latitude, 2));

                    MobileUserSettingHelper.Set<double>("MBLongitude", Math.Round((double)Longitude, 2));

                    MobileUserSettingHelper.Set<double>("MBMapZoom", Math.Round(ZoomLevel));

                    IsDispose = true;

                    await _navigationService.GoBackAsync(true, true);
                }

            });
        }
    }
}
