using PelleNix.Core.Widgets;
using Microsoft.Maui.Converters;
using Microsoft.Maui.Controls;

namespace PelleNix.Core.Widgets;

/// <summary>
/// Event types are numbered from 1, so default(CalendarEventType) is 0 and matches no member.
/// </summary>
public enum CalendarEventType
{
    Event1 = 1,
    Event2 = 2,
    Event3 = 3
}
