using Mopups.Services;

namespace SylaLor.Core.Features;

/// <summary>
/// One passenger alert, named by "AlertKey" (its id); the server marks it read. Process opens the
/// handling popup until the alert is handled.
/// </summary>
public partial class AlertPassengerDetailViewModel : GpsViewModelBase
{
    private readonly IAlertPassengerService _alertPassengerService;
    private int alertKey;

    [ObservableProperty]
    private AlertPassengerResponse alert;

    [ObservableProperty]
    private bool isShowProcess;

    public AlertPassengerDetailViewModel(ViewModelBaseServices baseServices, IAlertPassengerService alertPassengerService) : base(baseServices)
    {
        _alertPassengerService = alertPassengerService;
    }

    public override void Initialize(NavigationParameters parameters)
    {
        base.Initialize(parameters);
        if (parameters == null || !parameters.TryGetValue("AlertKey", out alertKey)) return;
        GetAlertDetail();
    }

    /// <summary>
    /// The handling popup asks for a reload once the alert is handled.
    /// </summary>
    public override void OnNavigatedParameter(NavigationParameters parameters)
    {
        base.OnNavigatedParameter(parameters);
        if (parameters != null && parameters.TryGetValue("IsReloadAlert", out bool reload) && reload) GetAlertDetail();
    }

    private void GetAlertDetail()
    {
        RunOnBackground(async () => await _alertPassengerService.GetDetailAlertPassenger(alertKey, CurrentUserGoto.CompanyID, CurrentUserGoto.XNCode), result =>
        {
            if (result?.data == null || result.data.Id == 0)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["ALERT_MESSAGE_NOTFOUND"]);
                return;
            }
            IsShowProcess = result.data.Status != 2;
            Alert = result.data;
        });
    }

    [RelayCommand]
    private void Process()
    {
        if (Alert == null) return;
        SafeExecute(async () => await MopupService.Instance.PushAsync(new AlertPassengerHandlingPopup(Alert)));
    }
}
