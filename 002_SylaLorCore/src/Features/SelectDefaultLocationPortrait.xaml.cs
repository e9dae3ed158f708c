/*
 * Portrait view showing a map with traffic and built-in controls turned off, whose camera opens on
 * the user's saved latitude, longitude and zoom.
 */
using PelleNix.GoogleMaps;
using PelleNix.Localization;
using SylaLor.Core.Constants;
using SylaLor.Core.Helper;
using System.Diagnostics.CodeAnalysis;

namespace SylaLor.Core.Features
{
    public partial class SelectDefaultLocationPortrait : ContentView
    {
        public SelectDefaultLocationPortrait()
        {
            // Must run first because it creates the XAML-named map field that every later line
            // configures.
            InitializeComponent();
            map.IsTrafficEnabled = false;
            map.UiSettings.MapToolbarEnabled = false;
            map.UiSettings.ZoomControlsEnabled = false;
            map.UiSettings.MyLocationButtonEnabled = false;
            map.UiSettings.RotateGesturesEnabled = false;
            // The starting view is read from saved settings when the view is built.
            map.InitialCameraUpdate = CameraUpdateFactory.NewPositionZoom(new Position(MobileUserSettingHelper.LatCurrent, MobileUserSettingHelper.LngCurrent), MobileUserSettingHelper.Mapzoom);
        }
    }
}
