using System.Globalization;

namespace PelleNix.Utilities;

/// <summary>
/// The app's date and time texts (reports, exports): day first, 24-hour clock.
/// </summary>
public static class DateTimeHelper
{
    public static string FormatDateTime(this DateTime value) => value.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);

    public static string FormatOnlyDate(this DateTime value) => value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

    public static string FormatTime(this DateTime value, bool withSeconds) => value.ToString(withSeconds ? "HH:mm:ss" : "HH:mm", CultureInfo.InvariantCulture);

    /// <summary>
    /// A duration as hh:mm:ss with the hours counted on past a day, e.g. 26:05:00.
    /// </summary>
    public static string FormatTimeSpan24h(TimeSpan value) => $"{(int)value.TotalHours:00}:{value.Minutes:00}:{value.Seconds:00}";
}
