/*
 * Lets the user pick a date in a popup and shows it in a bordered box. A tap runs the optional
 * pre-open command and opens a popup of the chosen kind, seeded with the current value or now. It
 * also registers this view with the shared messenger. The popup's SelectDateTimeEvent then reaches
 * OnPicked, which unregisters, writes DateTime back and runs DateSelectedCommand. Any change of
 * DateTime, DatePickerType or Placeholder reformats the shown text, and the static opened field
 * keeps at most one picker listening at a time.
 */
using System.Globalization;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Messaging;
using Mopups.Services;
using PelleNix.Core.Events;
using PelleNix.Core.Styles;
using PelleNix.Core.Views;

namespace PelleNix.Core.Widgets;

/// <summary>
/// A bordered box showing DateTime (or the Placeholder while it is null) with a calendar icon.
/// Tapping it runs BeforeOpenPickerCommand and opens the popup for DatePickerType (calendar,
/// calendar with hour and minute, or month and year); the date the popup sends back
/// (SelectDateTimeEvent) becomes DateTime and runs DateSelectedCommand with it.
/// </summary>
public class DatePickerView : ContentView
{
    /// <summary>
    /// TwoWay by default, so a date written by OnPicked flows back to a bound view model.
    /// </summary>
    public static readonly BindableProperty DateTimeProperty = BindableProperty.Create(nameof(DateTime), typeof(DateTime?), typeof(DatePickerView), null, BindingMode.TwoWay,
        propertyChanged: (bindable, _, _) => ((DatePickerView)bindable).UpdateText());
    public static readonly BindableProperty DatePickerTypeProperty = BindableProperty.Create(nameof(DatePickerType), typeof(DatePickerType), typeof(DatePickerView), DatePickerType.Date,
        propertyChanged: (bindable, _, _) => ((DatePickerView)bindable).UpdateText());
    public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(DatePickerView),
        propertyChanged: (bindable, _, _) => ((DatePickerView)bindable).UpdateText());
    public static readonly BindableProperty DateSelectedCommandProperty = BindableProperty.Create(nameof(DateSelectedCommand), typeof(ICommand), typeof(DatePickerView));
    public static readonly BindableProperty BeforeOpenPickerCommandProperty = BindableProperty.Create(nameof(BeforeOpenPickerCommand), typeof(ICommand), typeof(DatePickerView));
    public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(DatePickerView), AppColors.TextPlaceHolderColor);
    /// <summary>
    /// Swaps in a new rounded shape on each change; the constructor sets the first shape itself
    /// because this callback does not run for the default radius.
    /// </summary>
    public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(double), typeof(DatePickerView), Dimens.DateTimeCornerRadiusSm,
        propertyChanged: (bindable, _, newValue) => ((DatePickerView)bindable).border.StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = (double)newValue });
    public static readonly BindableProperty DatePickerHeightProperty = BindableProperty.Create(nameof(DatePickerHeight), typeof(double), typeof(DatePickerView), Dimens.EntryHeight);
    public static readonly BindableProperty IconColorProperty = BindableProperty.Create(nameof(IconColor), typeof(Color), typeof(DatePickerView), AppColors.PrimaryColor);
    public static readonly BindableProperty IconSizeProperty = BindableProperty.Create(nameof(IconSize), typeof(double), typeof(DatePickerView), Dimens.ImageIconSm);

    /// <summary>
    /// The picker whose popup is open; the popups send their date to whoever listens, so only
    /// this one listens.
    /// </summary>
    private static DatePickerView opened;

    /// <summary>
    /// Tail truncation keeps a long placeholder or date on one line beside the icon.
    /// </summary>
    private readonly Label text = new() { VerticalOptions = LayoutOptions.Center, LineBreakMode = LineBreakMode.TailTruncation };
    private readonly Border border;

    public DateTime? DateTime { get => (DateTime?)GetValue(DateTimeProperty); set => SetValue(DateTimeProperty, value); }
    public DatePickerType DatePickerType { get => (DatePickerType)GetValue(DatePickerTypeProperty); set => SetValue(DatePickerTypeProperty, value); }
    public string Placeholder { get => (string)GetValue(PlaceholderProperty); set => SetValue(PlaceholderProperty, value); }
    public ICommand DateSelectedCommand { get => (ICommand)GetValue(DateSelectedCommandProperty); set => SetValue(DateSelectedCommandProperty, value); }
    public ICommand BeforeOpenPickerCommand { get => (ICommand)GetValue(BeforeOpenPickerCommandProperty); set => SetValue(BeforeOpenPickerCommandProperty, value); }
    public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
    public double CornerRadius { get => (double)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
    public double DatePickerHeight { get => (double)GetValue(DatePickerHeightProperty); set => SetValue(DatePickerHeightProperty, value); }
    public Color IconColor { get => (Color)GetValue(IconColorProperty); set => SetValue(IconColorProperty, value); }
    public double IconSize { get => (double)GetValue(IconSizeProperty); set => SetValue(IconSizeProperty, value); }

    public DatePickerView()
    {
        var icon = new ImageIcon { Source = "ic_calendar", VerticalOptions = LayoutOptions.Center };
        icon.SetBinding(ImageIcon.IconColorProperty, new Binding(nameof(IconColor), source: this));
        icon.SetBinding(ImageIcon.IconSizeProperty, new Binding(nameof(IconSize), source: this));

        var layout = new Grid { ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) }, ColumnSpacing = Dimens.SpacingSm };
        layout.Add(text, 0);
        layout.Add(icon, 1);

        border = new Border
        {
            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = Dimens.DateTimeCornerRadiusSm },
            BackgroundColor = AppColors.WhiteColor,
            Padding = new Thickness(Dimens.PaddingSm, 0),
            Content = layout
        };
        border.SetBinding(Border.StrokeProperty, new Binding(nameof(BorderColor), source: this));
        border.SetBinding(HeightRequestProperty, new Binding(nameof(DatePickerHeight), source: this));
        // The tap is on the border, so the whole box, icon included, opens the picker.
        border.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(async () => await OpenPickerAsync()) });
        Content = border;
        // Run once here because property-changed callbacks do not fire for default values; this
        // gives the label the placeholder colour from the start.
        UpdateText();
    }

    private async Task OpenPickerAsync()
    {
        // Runs only when the command exists and accepts a null parameter, and always before the
        // popup is built.
        if (BeforeOpenPickerCommand?.CanExecute(null) == true) BeforeOpenPickerCommand.Execute(null);

        var date = DateTime ?? System.DateTime.Now;
        BasePopup popup = DatePickerType switch
        {
            DatePickerType.DateTime => new SelectDatetimePopup(date),
            DatePickerType.Month => new SelectMonthPopup(date),
            _ => new SelectDateCalendarPopup(date)
        };

        // Drops the previous listener, which may be this same picker if it was tapped again before
        // a date came back; otherwise the messenger would see one recipient registered twice for
        // the same message. A popup closed without a date leaves its picker registered until the
        // next tap on any picker.
        if (opened != null) WeakReferenceMessenger.Default.Unregister<SelectDateTimeEvent>(opened);
        opened = this;
        // The handler receives the picker as its recipient argument instead of capturing this, and
        // the messenger holds the recipient weakly.
        WeakReferenceMessenger.Default.Register<DatePickerView, SelectDateTimeEvent>(this, (picker, message) => picker.OnPicked(message.Value));
        await MopupService.Instance.PushAsync(popup);
    }

    private void OnPicked(DateTime picked)
    {
        // Unregisters before anything else, so each opening takes one date at most.
        WeakReferenceMessenger.Default.Unregister<SelectDateTimeEvent>(this);
        opened = null;

        // For Both, only the day comes from the popup and the time of day of the current value is
        // kept. A picked day 5 with a current value of day 1 at 14:30 gives day 5 at 14:30, and
        // with no current value the time is midnight. Other types take the picked value whole.
        var value = DatePickerType == DatePickerType.Both ? picked.Date + (DateTime?.TimeOfDay ?? TimeSpan.Zero) : picked;
        DateTime = value;
        // Runs only after DateTime is set, so the command sees the property already updated.
        if (DateSelectedCommand?.CanExecute(value) == true) DateSelectedCommand.Execute(value);
    }

    private void UpdateText()
    {
        // Date and Month get their own formats; every other type, DateTime and Both among them,
        // also shows hour and minute.
        var format = DatePickerType switch
        {
            DatePickerType.Date => "dd/MM/yyyy",
            DatePickerType.Month => "MM/yyyy",
            _ => "dd/MM/yyyy HH:mm"
        };
        // The invariant culture makes each slash in the format print as a slash on every device.
        // Day 5 of month 3 at 14:30 reads 05/03/ then the four-digit year for Date, 03/ then the
        // year for Month, and the date followed by 14:30 for the rest.
        text.Text = DateTime?.ToString(format, CultureInfo.InvariantCulture) ?? Placeholder;
        text.TextColor = DateTime.HasValue ? AppColors.TextPrimaryColor : AppColors.TextPlaceHolderColor;
    }
}
