namespace PelleNix.Utilities;

/// <summary>
/// Durations as text that TimeSpan.Parse reads back: hh:mm:ss, or d.hh:mm:ss from a day on.
/// Fractions of a second are dropped.
/// </summary>
public static class MinusTimeSpanHelper
{
    public static string MinusTimeSpan(DateTime end, DateTime start) => MinusTimeSpan(end - start);

    public static string MinusTimeSpan(TimeSpan value) => new TimeSpan(value.Days, value.Hours, value.Minutes, value.Seconds).ToString();
}
