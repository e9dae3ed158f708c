// Stand-in for Syncfusion.Maui.Calendar's enums (the real library is not available here).
namespace Syncfusion.Maui.Calendar;

public enum CalendarView
{
    Month,
}

public enum CalendarNavigationDirection
{
    Horizontal,
    Vertical,
}
