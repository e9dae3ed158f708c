namespace PelleNix.Core.Widgets;

/// <summary>
/// What a DatePickerView picks and shows.
/// </summary>
public enum DatePickerType
{
    /// <summary>A day, on the calendar.</summary>
    Date,
    /// <summary>A day and a time of day.</summary>
    DateTime,
    /// <summary>A month of a year.</summary>
    Month,
    /// <summary>
    /// A day on the calendar, shown with the time of day it already has, which picking keeps
    /// (e.g. a report range from 00:00 to 23:59).
    /// </summary>
    Both
}
