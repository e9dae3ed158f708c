// Stand-in for Syncfusion.Maui.Calendar's SfCalendar (the real library is not available here).
namespace Syncfusion.Maui.Calendar;

/// <summary>
/// Picks one date, no later than <see cref="MaximumDate"/>, through a MAUI date picker.
/// </summary>
public class SfCalendar : ContentView
{
    public static readonly BindableProperty SelectedDateProperty =
        BindableProperty.Create(nameof(SelectedDate), typeof(DateTime?), typeof(SfCalendar), null, BindingMode.TwoWay);

    public static readonly BindableProperty MaximumDateProperty =
        BindableProperty.Create(nameof(MaximumDate), typeof(DateTime?), typeof(SfCalendar));

    public static readonly BindableProperty ViewProperty =
        BindableProperty.Create(nameof(View), typeof(CalendarView), typeof(SfCalendar), CalendarView.Month);

    public static readonly BindableProperty NavigationDirectionProperty =
        BindableProperty.Create(nameof(NavigationDirection), typeof(CalendarNavigationDirection), typeof(SfCalendar), CalendarNavigationDirection.Horizontal);

    public static readonly BindableProperty AllowViewNavigationProperty =
        BindableProperty.Create(nameof(AllowViewNavigation), typeof(bool), typeof(SfCalendar), true);

    public static readonly BindableProperty SelectionBackgroundProperty =
        BindableProperty.Create(nameof(SelectionBackground), typeof(Brush), typeof(SfCalendar));

    /// <summary>
    /// This control is only a MAUI DatePicker bound to SelectedDate and MaximumDate. View,
    /// NavigationDirection, AllowViewNavigation and SelectionBackground are stored but never read
    /// here. Syncfusion's SfCalendar uses them to switch and move between its month, year, decade
    /// and century views and to paint the selected date.
    /// </summary>
    public SfCalendar()
    {
        var picker = new DatePicker();
        picker.SetBinding(DatePicker.DateProperty, new Binding(nameof(SelectedDate), BindingMode.TwoWay, source: this));
        picker.SetBinding(DatePicker.MaximumDateProperty, new Binding(nameof(MaximumDate), source: this));
        Content = picker;
    }

    public DateTime? SelectedDate
    {
        get => (DateTime?)GetValue(SelectedDateProperty);
        set => SetValue(SelectedDateProperty, value);
    }

    public DateTime? MaximumDate
    {
        get => (DateTime?)GetValue(MaximumDateProperty);
        set => SetValue(MaximumDateProperty, value);
    }

    /// <summary>
    /// The period shown at once; the date picker shows months.
    /// </summary>
    public CalendarView View
    {
        get => (CalendarView)GetValue(ViewProperty);
        set => SetValue(ViewProperty, value);
    }

    public CalendarNavigationDirection NavigationDirection
    {
        get => (CalendarNavigationDirection)GetValue(NavigationDirectionProperty);
        set => SetValue(NavigationDirectionProperty, value);
    }

    public bool AllowViewNavigation
    {
        get => (bool)GetValue(AllowViewNavigationProperty);
        set => SetValue(AllowViewNavigationProperty, value);
    }

    public Brush SelectionBackground
    {
        get => (Brush)GetValue(SelectionBackgroundProperty);
        set => SetValue(SelectionBackgroundProperty, value);
    }
}
