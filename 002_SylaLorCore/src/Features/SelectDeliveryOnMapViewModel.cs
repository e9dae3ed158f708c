/*
 * Backs a map screen where the user pans the camera to a delivery point and confirms it.
 * Initialize seeds the centre and zoom from stored user settings, and each camera-idle event keeps
 * Latitude, Longitude and ZoomLevel in step with the map. GetCurrentLocation asks for permission
 * and a GPS fix, then moves the camera through AnimateCameraRequest. SelectDeliveryOnMap packs the
 * current centre into a DeliveryLocationModel, sets IsDispose, and navigates back with it under
 * the "Location" key.
 */
using PelleNix.Core.Helpers;
using PelleNix.Core.ViewModels;
using PelleNix.GoogleMaps;
using PelleNix.GoogleMaps.Behaviors;
using PelleNix.Localization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Helper;
using SylaLor.Core.Interfaces;
using SylaLor.Service.IService;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Dispatching;
using Mopups.Services;
using System;

namespace SylaLor.Core.Features
{
    public partial class SelectDeliveryOnMapViewModel : GpsViewModelBase
    {
        private readonly IDirectionService _directionService;
        private readonly IGpsSettingsService _gpsSettingsService;
        

        public SelectDeliveryOnMapViewModel(ViewModelBaseServices baseServices,
            IDirectionService directionService, IGpsSettingsService gpsSettingsService) :
            base(baseServices)
        {
            _directionService = directionService;
            _gpsSettingsService = gpsSettingsService;
        }

        /// <summary>
        /// The view binds to this request object, and AnimateCameraLocation calls it to move the
        /// map camera.
        /// </summary>
        public AnimateCameraRequest AnimateCameraRequest { get; } = new();

        [ObservableProperty]
        private MapType mapType;

        [ObservableProperty] 
        private double zoomLevel;

        [ObservableProperty] 
        private bool isShowPhonePosition;

        /// <summary>
        /// This is set just before navigating back. It is checked after the GPS fix arrives, so a
        /// late location does not move a map that is being left.
        /// </summary>
        [ObservableProperty] 
        private bool isDispose;

        [ObservableProperty] private float latitude;

        [ObservableProperty] private float longitude;
        private DeliveryLocationModel SelectedLocation = new();

        /// <summary>
        /// Latitude and Longitude are narrowed to float here, and the same narrowing happens later
        /// when they are read from camera events.
        /// </summary>
        public override void Initialize(PelleNix.Core.Interfaces.NavigationParameters parameters)
        {
            base.Initialize(parameters);

            Latitude = (float)MobileUserSettingHelper.LatCurrent;
            Longitude = (float)MobileUserSettingHelper.LngCurrent;
            ZoomLevel = MobileUserSettingHelper.Mapzoom;
        }

        /// <summary>
        /// Any map type other than Normal is switched back to Normal. The result is saved to the
        /// GPS settings as its integer value.
        /// </summary>
        [RelayCommand]
        private void ChangeMapType()
        {
            SafeExecute(() =>
            {
                if (MapType == MapType.Normal)
                {
                    MapType = MapType.Satellite;
                }
                else
                {
                    MapType = MapType.Normal;
                }

                _gpsSettingsService.MapType = (int)MapType;
            });
        }

        [RelayCommand]
        private void GetCurrentLocation()
        {
            SafeExecute(async () =>
            {
                var checkLocationPermission = await PermissionHelper.CheckLocationPermissions();
                if (checkLocationPermission)
                {
                    // Best accuracy with a 10-second timeout, so GetLocationAsync may wait up to
                    // that long.
                    var request = new GeolocationRequest(GeolocationAccuracy.Best, TimeSpan.FromSeconds(10));
                    var location = await Geolocation.Default.GetLocationAsync(request);

                    if (location != null && !IsDispose)
                    {
                        // This only switches the phone-position marker on; nothing here switches
                        // it off.
                        if (!IsShowPhonePosition)
                        {
                            IsShowPhonePosition = !IsShowPhonePosition;
                        }

                        AnimateCameraLocation(location.Latitude, location.Longitude);
                    }
                }
            });
        }

        private async void AnimateCameraLocation(double lat, double lng)
        {
            // The zoom comes from MobileSettingHelper.Mapzoom, not from the current ZoomLevel, so
            // centring on the phone resets the zoom to the stored setting.
            var cameraUpdate = CameraUpdateFactory.NewPositionZoom(new Position(lat, lng), (double)SylaLor.Core.Helper.MobileSettingHelper.Mapzoom);
            await AnimateCameraRequest.AnimateCamera(cameraUpdate);
        }

        [RelayCommand]
        private void UpdateMapInfo(CameraIdledEventArgs args)
        {
            // Both args and its Position are null-checked before use; if either is null, the
            // previous centre and zoom are kept.
            if (args != null && args.Position != null)
            {
                Latitude = (float)args.Position.Target.Latitude;
                Longitude = (float)args.Position.Target.Longitude;
                ZoomLevel = args.Position.Zoom;
            }
        }

        [RelayCommand]
        private void SelectDeliveryOnMap()
        {
            SafeExecute(async () =>
            {
                // The fixed radius of 100 and the landmark flag travel back with the picked
                // centre, which is whatever the last camera-idle event recorded.
                SelectedLocation = new DeliveryLocationModel
                {
                    Lat = this.Latitude,
                    Lng = this.Longitude,
                    Radius = 100,
                    IsLandmarkManagement = true
                };
                var parameters = new PelleNix.Core.Interfaces.NavigationParameters();
                parameters.Add("Location", SelectedLocation);
                // Set before GoBackAsync so any GPS request still running sees it and skips the
                // camera move.
                IsDispose = true;
                await _navigationService.GoBackAsync(parameters);
            });
        }
    }
}
