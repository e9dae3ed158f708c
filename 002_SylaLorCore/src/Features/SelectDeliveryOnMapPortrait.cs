/*
 * A portrait map view whose constructor strips the map's extra controls and rotation, then starts
 * the camera at the user's stored latitude, longitude and zoom.
 */
using PelleNix.GoogleMaps;
using SylaLor.Core.Helper;
using Microsoft.Maui.Controls;

namespace SylaLor.Core.Features
{
    public partial class SelectDeliveryOnMapPortrait : ContentView
    {
        public SelectDeliveryOnMapPortrait()
        {
            // This must run first, because it loads the markup that creates the map field the
            // following lines configure.
            InitializeComponent();
            map.IsTrafficEnabled = false;
            map.UiSettings.MapToolbarEnabled = false;
            map.UiSettings.ZoomControlsEnabled = false;
            map.UiSettings.MyLocationButtonEnabled = false;
            map.UiSettings.RotateGesturesEnabled = false;
            // The camera is set once, when the view is built, so later changes to the stored
            // values do not move the map.
            map.InitialCameraUpdate = CameraUpdateFactory.NewPositionZoom(
                new Position(MobileUserSettingHelper.LatCurrent, MobileUserSettingHelper.LngCurrent),
                MobileUserSettingHelper.Mapzoom);
        }
    }
}
