namespace PelleNix.Core.Widgets.TimeLineSliderView;

/// <summary>
/// One stretch of recorded video on a time line.
/// </summary>
public class TimePart
{
    public DateTime StartTime { get; set; }

    public DateTime EndTime { get; set; }
}

/// <summary>
/// The recorded stretches of one camera channel: those kept on the device and those in the cloud.
/// </summary>
public class VideoInfoTime
{
    public string ChannelName { get; set; }

    public List<TimePart> TimeDevices { get; set; }

    public List<TimePart> TimeClouds { get; set; }
}
