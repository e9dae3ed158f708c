using System.Globalization;
using PelleNix.Core.Converters;
using PelleNix.Core.Styles;
using PelleNix.Localization;
using SylaLor.Entities.Enums;

namespace SylaLor.Core.Converters;

/// <summary>
/// A camera channel number as "Channel 1".
/// </summary>
public class CameraChannelConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        LocalizationResourceManager.Current["CAMERA_LABEL_CHANNEL", ConverterValue.ToInt(value)];
}

/// <summary>
/// The button icon of a channel by its CameraChannelStatus: stop while playing, play while stopped.
/// </summary>
public class CameraPlayStopIconConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value is CameraChannelStatus.IsPlaying ? "ic_stop" : "ic_play";
}

/// <summary>
/// Background of a channel chip: primary while the channel plays, white while stopped.
/// </summary>
public class BackgroundColorCameraChannelConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value is CameraChannelStatus.IsPlaying ? AppColors.PrimaryColor : AppColors.WhiteColor;
}

/// <summary>
/// Text colour paired with BackgroundColorCameraChannelConverter.
/// </summary>
public class TextColorCameraChannelConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value is CameraChannelStatus.IsPlaying ? AppColors.WhiteColor : AppColors.TextPrimaryColor;
}
