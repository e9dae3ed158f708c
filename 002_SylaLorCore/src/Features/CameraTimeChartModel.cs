using PelleNix.Core.Widgets.TimeLineSliderView;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// One vehicle's row of the recorded-video chart: per channel, the periods kept on the device
    /// and those uploaded to the cloud.
    /// </summary>
    public class CameraTimeChartModel
    {
        public string VehiclePlate { get; set; }
        public List<VideoInfoTime> Channels { get; set; } = [];
    }
}
