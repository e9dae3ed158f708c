/*
 * Six one-way MAUI converters turn a VideoUploadStatus into values for the view: an icon name, an
 * enabled flag, a visibility flag, an error flag, an icon-replace flag and an Uploading100 flag.
 * Each converter handles null itself before casting the value to the enum. Every ConvertBack
 * returns null, so these converters only work for bindings that flow from source to view.
 */
using System;
using System.Globalization;
using SylaLor.Entities.Enums;

namespace SylaLor.Core.Converters
{
    /// <summary>
    /// Returns an image resource name. For example, Uploading gives "ic_clouduploading", and null
    /// or any status not listed falls back to "ic_clouduploaded".
    /// </summary>
    public class UploadStatusIconUploadConverter : Microsoft.Maui.Controls.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null is checked before the cast because unboxing null to the enum would throw. Here
            // null maps to the same icon as Uploaded.
            if (value == null)
                return "ic_clouduploaded";
            switch ((VideoUploadStatus)value)
            {
                // UploadSuccess is the only case that yields an empty string instead of an icon
                // name.
                case VideoUploadStatus.UploadSuccess:
                    return "";
                case VideoUploadStatus.Uploaded:
                    return "ic_clouduploaded";
                case VideoUploadStatus.Uploading:
                    return "ic_clouduploading";
                // Traced through all six converters, Uploading100 gives "ic_clocksimple", enabled
                // false, visible true, error false, icon-replace true and uploading true.
                case VideoUploadStatus.Uploading100:
                    return "ic_clocksimple";
                // The three failure statuses share the single info-circle icon.
                case VideoUploadStatus.SDCardError:
                case VideoUploadStatus.CannotSaveToSDCard:
                case VideoUploadStatus.m4vFormatNotRecorded:
                    return "ic_infocircle";
                default:
                    return "ic_clouduploaded";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// True means enabled. Only Uploaded, Uploading and Uploading100 return false. Success, the
    /// three failures, null and unlisted values all return true.
    /// </summary>
    public class UploadStatusIsEnableConverter : Microsoft.Maui.Controls.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return true;
            switch ((VideoUploadStatus)value)
            {
                case VideoUploadStatus.UploadSuccess: return true;
                case VideoUploadStatus.Uploaded: return false;
                case VideoUploadStatus.Uploading: return false;
                case VideoUploadStatus.Uploading100: return false;
                case VideoUploadStatus.SDCardError:
                case VideoUploadStatus.CannotSaveToSDCard:
                case VideoUploadStatus.m4vFormatNotRecorded:
                    return true;
                default:
                    return true;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// Returns true for Uploaded, both uploading states and the three failures. Returns false for
    /// UploadSuccess, null and unlisted values.
    /// </summary>
    public class UploadStatusIsVisibleConverter : Microsoft.Maui.Controls.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return false;
            switch ((VideoUploadStatus)value)
            {
                case VideoUploadStatus.UploadSuccess: return false;
                case VideoUploadStatus.Uploaded: return true;
                case VideoUploadStatus.Uploading: return true;
                case VideoUploadStatus.Uploading100: return true;
                case VideoUploadStatus.SDCardError:
                case VideoUploadStatus.CannotSaveToSDCard:
                case VideoUploadStatus.m4vFormatNotRecorded:
                    return true;
                default:
                    return false;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// Returns true only for SDCardError, CannotSaveToSDCard and m4vFormatNotRecorded. Every other
    /// value, including null, gives false.
    /// </summary>
    public class UploadStatusIsErrorConverter : Microsoft.Maui.Controls.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return false;
            switch ((VideoUploadStatus)value)
            {
                case VideoUploadStatus.Uploading:
                case VideoUploadStatus.Uploading100:
                case VideoUploadStatus.Uploaded:
                case VideoUploadStatus.UploadSuccess:
                    return false;
                case VideoUploadStatus.SDCardError:
                case VideoUploadStatus.CannotSaveToSDCard:
                case VideoUploadStatus.m4vFormatNotRecorded:
                    return true;
                default:
                    return false;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// Returns true for exactly the three statuses that UploadStatusIsEnableConverter disables:
    /// Uploaded, Uploading and Uploading100. Everything else returns false.
    /// </summary>
    public class UploadStatusIsIconReplaceConverter : Microsoft.Maui.Controls.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return false;
            switch ((VideoUploadStatus)value)
            {
                case VideoUploadStatus.UploadSuccess:
                    return false;
                case VideoUploadStatus.Uploading:
                case VideoUploadStatus.Uploading100:
                case VideoUploadStatus.Uploaded:
                    return true;
                case VideoUploadStatus.SDCardError:
                case VideoUploadStatus.CannotSaveToSDCard:
                case VideoUploadStatus.m4vFormatNotRecorded:
                    return false;
                default:
                    return false;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// Plain Uploading returns false here. Only Uploading100 returns true, and null returns false.
    /// </summary>
    public class UploadStatusIsUploadingConverter : Microsoft.Maui.Controls.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return false;
            if ((VideoUploadStatus)value == VideoUploadStatus.Uploading100)
                return true;
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
