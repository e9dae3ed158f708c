/*
 * Hosts a route map with a slide-out info panel and a time-range selector. The constructor points
 * the camera at the saved map position and zoom, limits the map gestures, and picks the first time
 * segment from settings. Tapping the info icon slides the panel off or back on screen and swaps
 * the icon colors. Choosing the other-time segment grows the selector container to double height
 * to reveal a second selector, and choosing any other segment shrinks it back. The
 * infoWindowIsShown flag ties the constructor's icon colors to the click handler.
 */
using PelleNix.Core.Styles;
using PelleNix.Core.Widgets;
using PelleNix.GoogleMaps;
using PelleNix.GoogleMaps.Behaviors;
using SylaLor.Core.Helper;
using SylaLor.Core.Styles;
using SylaLor.Entities.Enums;

namespace SylaLor.Core.Features;

public partial class RoutePortrait : ContentView
{
    /// <summary>
    /// Starts true to match the panel's TranslationX of 0 set in the constructor.
    /// </summary>
    private bool infoWindowIsShown = true;

    public RoutePortrait(bool isFromReport = false)
    {
        InitializeComponent();
        map.InitialCameraUpdate = CameraUpdateFactory.NewPositionZoom(new Position(MobileUserSettingHelper.LatCurrentScreenMap, MobileUserSettingHelper.LngCurrentScreenMap), MobileUserSettingHelper.Mapzoom);
        map.IsUseCluster = false;
        map.IsTrafficEnabled = false;
        map.UiSettings.ZoomGesturesEnabled = true;
        map.UiSettings.ZoomControlsEnabled = false;
        map.UiSettings.RotateGesturesEnabled = false;
        boxInfo.TranslationX = 0;
        CheckSettingTimeRoute(isFromReport);
        iconInfo.IconBackgroundColor = infoWindowIsShown ? AppColors.PrimaryColor : AppColors.WhiteColor;
        iconInfo.IconColor = infoWindowIsShown ? AppColors.WhiteColor : AppColors.PrimaryColor;
    }

    private void CheckSettingTimeRoute(bool isFromReport = false)
    {
        TimeSelectorContainer.HeightRequest = GpsDimens.SelectTimeSegmentedContainerHeight;
        TimeOtherSelector.IsVisible = false;
        // The saved integer is cast straight to the enum, so any value outside the listed cases
        // falls to the default branch and opens the other-time selector.
        var timeRouteType = (TimeRouteType)MobileUserSettingHelper.RouteSettingTime;
        if (isFromReport) timeRouteType = TimeRouteType.OtherTime;
        switch (timeRouteType)
        {
            case TimeRouteType.OneHour:
                // The segment index is the enum's integer value, so the segment order must follow
                // the enum order.
                TimeSelector.SelectedIndex = (int)TimeRouteType.OneHour;
                break;

            case TimeRouteType.FourHour:
                TimeSelector.SelectedIndex = (int)TimeRouteType.FourHour;
                break;

            case TimeRouteType.EightHour:
                TimeSelector.SelectedIndex = (int)TimeRouteType.EightHour;
                break;

            case TimeRouteType.Today:
                TimeSelector.SelectedIndex = (int)TimeRouteType.Today;
                break;

            case TimeRouteType.OtherTime:
            default:
                // Doubles the height so the second selector fits under the segments.
                TimeSelectorContainer.HeightRequest = GpsDimens.SelectTimeSegmentedContainerHeight * 2;
                TimeOtherSelector.IsVisible = true;
                TimeSelector.SelectedIndex = (int)TimeRouteType.OtherTime;
                break;
        }
    }

    private void IconInfo_Clicked(object sender, EventArgs e)
    {
        if (infoWindowIsShown)
        {
            void input1(double input2) => boxInfo.TranslationX = input2;
            // Moves TranslationX from 0 to -300 in 300 ms, one step every 16 ms, sliding the panel
            // out to the left.
            this.boxInfo.Animate("animehicleInfo", input1, 0, -300, 16, 300, Easing.CubicInOut, null);
        }
        else
        {
            void input1(double input2) => boxInfo.TranslationX = input2;
            this.boxInfo.Animate("animehicleInfo", input1, -300, 0, 16, 300, Easing.CubicInOut, null);
        }
        // The flag flips at once, before the slide animation ends.
        infoWindowIsShown = !infoWindowIsShown;
        iconInfo.IconBackgroundColor = infoWindowIsShown ? AppColors.PrimaryColor : AppColors.WhiteColor;
        iconInfo.IconColor = infoWindowIsShown ? AppColors.WhiteColor : AppColors.PrimaryColor;
    }

    private void TimeSelector_OnSegmentSelected(object sender, SegmentSelectEventArgs e)
    {
        if (e.NewValue == (int)TimeRouteType.OtherTime)
        {
            TimeSelectorContainer.Animate("invis", new Animation(d =>
            {
                double animval = CalcCurrentValue(GpsDimens.SelectTimeSegmentedContainerHeight, GpsDimens.SelectTimeSegmentedContainerHeight * 2, d);
                TimeSelectorContainer.HeightRequest = animval;
                // The extra selector is shown only when the ratio reaches 1, so it appears once
                // the container is at full height.
                if (d == 1)
                {
                    TimeOtherSelector.IsVisible = true;
                }
            }, 0, 1), 16, 200);
        }
        else
        {
            // If the extra selector is already hidden, the container is at single height and
            // nothing needs to shrink.
            if (!TimeOtherSelector.IsVisible) return;
            TimeSelectorContainer.Animate("invis", new Animation(d =>
            {
                double animval = CalcCurrentValue(GpsDimens.SelectTimeSegmentedContainerHeight * 2, GpsDimens.SelectTimeSegmentedContainerHeight, d);
                TimeSelectorContainer.HeightRequest = animval;
                if (d == 1)
                {
                    TimeOtherSelector.IsVisible = false;
                }
            }, 0, 1), 16, 200);
        }
    }

    /// <summary>
    /// Linear interpolation: from 40 to 80 at ratio 0.25 gives 40 + 40 × 0.25 = 50.
    /// </summary>
    public double CalcCurrentValue(double from, double to, double animationRatio)
    {
        return from + (to - from) * animationRatio;
    }
}
