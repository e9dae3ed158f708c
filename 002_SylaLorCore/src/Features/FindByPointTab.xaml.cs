/*
 * Builds a map tab with its toolbar, zoom and location buttons and rotation turned off, opening on
 * the stored position and zoom.
 */
using Microsoft.Maui.Controls;
using PelleNix.GoogleMaps;
using SylaLor.Core.Helper;

namespace SylaLor.Core.Features;

public partial class FindByPointTab : ContentView
{
    public FindByPointTab()
    {
        // The map control exists only after this call.
        InitializeComponent();

        map.UiSettings.MapToolbarEnabled = false;
        map.UiSettings.ZoomControlsEnabled = false;
        map.UiSettings.ZoomControlsEnabled = false;
        map.UiSettings.MyLocationButtonEnabled = false;
        map.UiSettings.RotateGesturesEnabled = false;

        // Stored settings are read once, when the tab is built.
        map.InitialCameraUpdate = CameraUpdateFactory.NewPositionZoom(new Position(MobileUserSettingHelper.LatCurrentScreenMap, MobileUserSettingHelper.LngCurrentScreenMap), MobileUserSettingHelper.Mapzoom);
    }
}
