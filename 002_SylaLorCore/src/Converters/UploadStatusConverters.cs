using System.Globalization;
using PelleNix.Core.Converters;
using PelleNix.Core.Styles;
using SylaLor.Entities.Enums;

namespace SylaLor.Core.Converters;

/// <summary>
/// Status icon of a cloud video (VideoUploadStatus): a tick cloud once stored, the upload state
/// icons while it travels, a failed cloud on the three error states.
/// </summary>
public class UploadStatusIconConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value switch
    {
        VideoUploadStatus.UploadSuccess => "ic_cloudok",
        VideoUploadStatus.Uploading => "ic_clouduploading",
        VideoUploadStatus.Uploading100 => "ic_clocksimple",
        VideoUploadStatus.SDCardError or VideoUploadStatus.CannotSaveToSDCard or VideoUploadStatus.m4vFormatNotRecorded => "ic_cloudfail",
        _ => "ic_clouduploaded"
    };
}

/// <summary>
/// Colour paired with UploadStatusIconConverter.
/// </summary>
public class UploadStatusColorConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value switch
    {
        VideoUploadStatus.UploadSuccess => AppColors.GreenColor,
        VideoUploadStatus.Uploading or VideoUploadStatus.Uploading100 => AppColors.BlueColor,
        VideoUploadStatus.SDCardError or VideoUploadStatus.CannotSaveToSDCard or VideoUploadStatus.m4vFormatNotRecorded => AppColors.RedColor,
        _ => AppColors.PrimaryColor
    };
}

/// <summary>
/// Icon of the upload button while it stands for the upload's state (the states that
/// UploadStatusIsIconReplaceConverter accepts); the upload icon otherwise.
/// </summary>
public class UploadStatusIconReplaceConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value switch
    {
        VideoUploadStatus.Uploaded => "ic_clouduploaded",
        VideoUploadStatus.Uploading => "ic_clouduploading",
        VideoUploadStatus.Uploading100 => "ic_clocksimple",
        _ => "ic_uploadvideo"
    };
}

/// <summary>
/// Colour paired with UploadStatusIconReplaceConverter.
/// </summary>
public class UploadStatusColorReplaceConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value switch
    {
        VideoUploadStatus.Uploaded => AppColors.GreenColor,
        VideoUploadStatus.Uploading or VideoUploadStatus.Uploading100 => AppColors.BlueColor,
        _ => AppColors.PrimaryColor
    };
}

/// <summary>
/// Colour paired with UploadStatusIconUploadConverter.
/// </summary>
public class UploadStatusColorUploadConverter : OneWayConverter
{
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value switch
    {
        VideoUploadStatus.Uploading => AppColors.BlueColor,
        VideoUploadStatus.Uploading100 => AppColors.WarningColor,
        VideoUploadStatus.SDCardError or VideoUploadStatus.CannotSaveToSDCard or VideoUploadStatus.m4vFormatNotRecorded => AppColors.RedColor,
        _ => AppColors.GreenColor
    };
}
