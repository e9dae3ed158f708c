using Mopups.Services;

namespace SylaLor.Core.Features;

/// <summary>
/// One vehicle alert, named by "AlertKey" (its id from the alert list, or the filter string of a
/// tapped push when "IsFromMainPage"); the server marks it read. Process opens the handling popup
/// until the alert is handled.
/// </summary>
public partial class AlertDetailViewModel : GpsViewModelBase
{
    private readonly IAlertService _alertService;
    private string alertKey;
    private bool isFromMainPage;

    [ObservableProperty]
    private AlertOnlineDetailResponse alert;

    [ObservableProperty]
    private bool isShowProcess;

    public AlertDetailViewModel(ViewModelBaseServices baseServices, IAlertService alertService) : base(baseServices)
    {
        _alertService = alertService;
    }

    public override void Initialize(NavigationParameters parameters)
    {
        base.Initialize(parameters);
        if (parameters == null || !parameters.TryGetValue("AlertKey", out alertKey)) return;
        parameters.TryGetValue("IsFromMainPage", out isFromMainPage);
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
        RunOnBackground(async () => isFromMainPage
            ? await _alertService.GetAlertDetailFirebase(CurrentUserGoto.CompanyID, alertKey, CurrentUserGoto.XNCode)
            : await _alertService.GetAlertDetail(int.TryParse(alertKey, out var id) ? id : 0, CurrentUserGoto.CompanyID, CurrentUserGoto.XNCode), result =>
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
        SafeExecute(async () => await MopupService.Instance.PushAsync(new AlertHandlingPopup(Alert)));
    }
}
