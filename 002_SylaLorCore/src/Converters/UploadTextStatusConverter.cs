/*
 * Turns a VideoUploadStatus into localized status text. The string is read from
 * LocalizationResourceManager.Current at each conversion, so it follows whatever language is
 * current at that moment.
 */
using System;
using System.Globalization;
using PelleNix.Localization;
using SylaLor.Entities.Enums;

namespace SylaLor.Core.Converters
{
    public class UploadTextStatusConverter : Microsoft.Maui.Controls.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return LocalizationResourceManager.Current["CAMERA_STATUS_DOWNLOADED"];
            // UploadSuccess has no case of its own. It falls to default and shows the same
            // downloaded text as Uploaded and null.
            switch ((VideoUploadStatus)value)
            {
                case VideoUploadStatus.Uploaded: return LocalizationResourceManager.Current["CAMERA_STATUS_DOWNLOADED"];
                case VideoUploadStatus.Uploading: return LocalizationResourceManager.Current["CAMERA_STATUS_DOWNLOADING"];
                case VideoUploadStatus.Uploading100: return LocalizationResourceManager.Current["CAMERA_STATUS_WAITINGUPLOAD"];
                // All three failure statuses share one error text key.
                case VideoUploadStatus.SDCardError:
                case VideoUploadStatus.CannotSaveToSDCard:
                case VideoUploadStatus.m4vFormatNotRecorded:
                    return LocalizationResourceManager.Current["CAMERA_STATUS_DOWNLOADERROR"];
                default:
                    return LocalizationResourceManager.Current["CAMERA_STATUS_DOWNLOADED"];
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
