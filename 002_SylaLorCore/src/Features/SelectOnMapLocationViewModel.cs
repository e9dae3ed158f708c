/*
 * Lets the user pick a location by panning a map, with the camera centre taken as the chosen
 * point. Initialize reads an optional ComboboxType, starts the map at the stored coordinates and
 * zoom, and loads the user's bookmarks in the background. While the map moves, UpdateMapInfo keeps
 * Latitude, Longitude and ZoomLevel equal to where the camera last stopped. SelectOnMapLocation
 * sends that point, the ComboboxType and a bookmark-match flag back to the root page. The other
 * commands switch the map type or move the camera to the phone's GPS fix.
 */
using PelleNix.Core;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.GoogleMaps;
using PelleNix.GoogleMaps.Behaviors;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Helper;
using SylaLor.Core.Interfaces;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Graphics;

namespace SylaLor.Core.Features
{
    public partial class SelectOnMapLocationViewModel : GpsViewModelBase
    {
        private readonly IDirectionService _directionService;
        
        private readonly IGpsSettingsService _gpsSettingsService;

        [ObservableProperty] private MapType mapType;
        [ObservableProperty] private double zoomLevel;
        [ObservableProperty] private bool isShowPhonePosition;
        /// <summary>
        /// Set to true just before leaving the page, so a GPS fix that arrives later does not move
        /// the camera.
        /// </summary>
        [ObservableProperty] private bool isDispose;

        [ObservableProperty] private float latitude;
        [ObservableProperty] private float longitude;
        
        public AnimateCameraRequest AnimateCameraRequest { get; } = new();

        VehicleAddress SelectedLocation = new VehicleAddress();

        List<BookmarkLocationResponse> ListBookmarkLocation = new List<BookmarkLocationResponse>();
        
        /// <summary>
        /// Stays 0 unless the caller passes ComboboxType, and is handed back unchanged with the
        /// selected location.
        /// </summary>
        private int ComboboxType;

        public SelectOnMapLocationViewModel(ViewModelBaseServices baseServices, IDirectionService directionService, IGpsSettingsService gpsSettingsService) : base(baseServices)
        {
            _directionService = directionService;
            _gpsSettingsService = gpsSettingsService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);

            if (parameters.ContainsKey("ComboboxType"))
            {
                var value = parameters.GetValue<int>("ComboboxType");
                ComboboxType = value;
            }

            Latitude = (float)MobileUserSettingHelper.LatCurrent;
            Longitude = (float)MobileUserSettingHelper.LngCurrent;
            ZoomLevel = MobileUserSettingHelper.Mapzoom;

            GetListBookmarkLocation();
        }

        [RelayCommand]
        private void ChangeMapType()
        {
            SafeExecute(() =>
            {
                // Any type other than Normal goes back to Normal, so Satellite, for example,
                // becomes Normal rather than Hybrid.
                if (MapType == MapType.Normal)
                {
                    MapType = MapType.Hybrid;
                }
                else
                {
                    MapType = MapType.Normal;
                }

                // Saves the new type to the settings service as its integer value.
                _gpsSettingsService.MapType = (int)MapType;
            });
        }
        
        [RelayCommand]
        private void GetCurrentLocation()
        {
            SafeExecute(async () =>
            {
                // Asks for the best accuracy and waits at most 10 seconds; a null fix leaves the
                // map where it is.
                var request = new GeolocationRequest(GeolocationAccuracy.Best, TimeSpan.FromSeconds(10));
                var postition = await Geolocation.Default.GetLocationAsync(request);
                if (postition != null && !IsDispose)
                {
                    // Only turns the phone position on and never turns it off, so pressing the
                    // button again keeps the marker shown.
                    if (!IsShowPhonePosition)
                    {
                        IsShowPhonePosition = !IsShowPhonePosition;
                    }
                    AnimateCameraLocation(postition.Latitude, postition.Longitude);
                }
            });
        }
        
        private async void AnimateCameraLocation(double lat, double lng)
        {
            // Uses the zoom from MobileSettingHelper.Mapzoom, not the current ZoomLevel, so the
            // user's own zoom is reset.
            await AnimateCameraRequest.AnimateCamera(CameraUpdateFactory.NewPositionZoom(new Position(lat, lng),
                MobileSettingHelper.Mapzoom));
        }

        private void GetListBookmarkLocation()
        {
            RunOnBackground(async () =>
            {
                var response = await _directionService.GetListBookmarkLocation(CurrentUserGoto.UserID);

                return response;
            }, response =>
            {
                // Replaces the list only when the call finishes; until then it is empty, so an
                // early selection reports no bookmark match.
                ListBookmarkLocation = response.data;
            });
        }
        
        [RelayCommand]
        void UpdateMapInfo(CameraIdledEventArgs args)
        {
            // Runs each time the camera stops moving. It ignores null arguments or a null position
            // and keeps the last values.
            if (args != null && args.Position != null)
            {
                Latitude = (float)args.Position.Target.Latitude;
                Longitude = (float)args.Position.Target.Longitude;
                ZoomLevel = args.Position.Zoom;
            }
        }
            
        [RelayCommand]
        private void SelectOnMapLocation()
        {
            SafeExecute(async () =>
            {
                SelectedLocation = new VehicleAddress()
                {
                    Lat = Latitude,
                    Lng = Longitude
                };

                // Matches only when both coordinates are exactly equal to a bookmark's, with no
                // tolerance for nearby points.
                bool IsBookmarkLocation = ListBookmarkLocation.Any(x => x.Latitude == SelectedLocation.Lat && x.Longtitude == SelectedLocation.Lng);
                
                var paramaters = new NavigationParameters
                {
                    { "Location", SelectedLocation },
                    { "ComboboxType", ComboboxType },
                    { "IsBookmarkLocation", IsBookmarkLocation }
                };
                // Must be set before the await below, so any GetCurrentLocation still running sees
                // the page is closing.
                IsDispose = true;

                await _navigationService.GoBackToRootAsync(paramaters);
            });
        }
    }
}
