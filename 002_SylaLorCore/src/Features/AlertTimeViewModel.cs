/*
 * Receives the subscription under "AlertConfig" and prefills the window from the first valid entry
 * in ReceiveTimes. Save checks the window and writes ReceiveTimes back into that same object. It
 * then sends the object, stores the returned Id on it and goes back.
 */
namespace SylaLor.Core.Features;

/// <summary>
/// The receive time of the subscription built by the alert type and vehicle steps ("AlertConfig"):
/// the whole day, or one window from FromTime to ToTime (it may run past midnight), sent as
/// "HH:mm-HH:mm". Saving sends the subscription and closes the alert settings.
/// </summary>
public partial class AlertTimeViewModel : GpsViewModelBase
{
    private readonly IAlertService _alertService;
    /// <summary>
    /// A fresh request is kept as a fallback, so Save still has an object to fill when no
    /// "AlertConfig" arrives.
    /// </summary>
    private AlertUserConfigurationsRequest alertConfig = new();

    [ObservableProperty]
    private bool isAllDay = true;

    [ObservableProperty]
    private TimeSpan fromTime = new(7, 0, 0);

    [ObservableProperty]
    private TimeSpan toTime = new(18, 0, 0);

    public AlertTimeViewModel(ViewModelBaseServices baseServices, IAlertService alertService) : base(baseServices)
    {
        _alertService = alertService;
    }

    public override void Initialize(NavigationParameters parameters)
    {
        base.Initialize(parameters);
        if (parameters == null || !parameters.TryGetValue("AlertConfig", out AlertUserConfigurationsRequest config) || config == null) return;
        alertConfig = config;
        // For example, "22:00-06:00,08:00-09:00" gives the first window, 22:00 to 06:00. Entries
        // that do not split into two parseable times are skipped, and an empty string gives null,
        // so IsAllDay stays true.
        var window = (config.ReceiveTimes ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries)
            .Select(w => w.Split('-')).FirstOrDefault(w => w.Length == 2 && TimeSpan.TryParse(w[0], out _) && TimeSpan.TryParse(w[1], out _));
        if (window == null) return;
        IsAllDay = false;
        FromTime = TimeSpan.Parse(window[0]);
        ToTime = TimeSpan.Parse(window[1]);
    }

    [RelayCommand]
    private void Back() => SafeExecute(async () => await _navigationService.GoBackAsync(false));

    [RelayCommand]
    private void Save()
    {
        // Equal times are rejected because they give no window; FromTime later than ToTime is
        // allowed and runs past midnight.
        if (!IsAllDay && FromTime == ToTime)
        {
            _displayMessage.ShowMessageError(LocalizationResourceManager.Current["ALERTCONFIG_MESSAGE_TIME_INVALID"]);
            return;
        }
        // The whole day is sent as an empty string; 07:00 to 18:00 becomes "07:00-18:00". Only one
        // window is written, replacing any others that were read.
        alertConfig.ReceiveTimes = IsAllDay ? string.Empty : $"{FromTime:hh\\:mm}-{ToTime:hh\\:mm}";
        RunOnBackground(async () => await _alertService.SendAlertUserConfig(alertConfig), result =>
        {
            if (result?.data?.IsSuccess != true)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["ALERTCONFIG_MESSAGE_SAVE_FAIL"]);
                return;
            }
            // The Id is written back into the object received, so the caller that passed it sees
            // it.
            alertConfig.Id = result.data.Id;
            SafeExecute(async () =>
            {
                await _navigationService.GoBackAsync(true);
                _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["ALERTCONFIG_MESSAGE_SAVE_SUCCESS"]);
            });
        });
    }
}
