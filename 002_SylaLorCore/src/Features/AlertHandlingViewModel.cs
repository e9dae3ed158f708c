using Mopups.Services;
using PelleNix.Core.Events;

namespace SylaLor.Core.Features;

/// <summary>
/// The handling popup of an alert (a vehicle's or a passenger alert): the note is required; once
/// the server records the alert handled, the popup closes and the pages below reload it
/// ("IsReloadAlert").
/// </summary>
public abstract partial class AlertHandlingViewModel<TAlert> : GpsViewModelBase
{
    private readonly IAlertService _alertService;

    [ObservableProperty]
    private TAlert alert;

    [ObservableProperty]
    private StatusAlertModelRequest statusAlertModelRequest = new();

    protected AlertHandlingViewModel(ViewModelBaseServices baseServices, IAlertService alertService) : base(baseServices)
    {
        _alertService = alertService;
    }

    /// <summary>
    /// The alert's id and company.
    /// </summary>
    protected abstract (int Id, int CompanyId) Keys(TAlert alert);

    [RelayCommand]
    private void Cancel() => SafeExecute(async () => await MopupService.Instance.PopAsync());

    [RelayCommand]
    private void Save()
    {
        if (Alert == null) return;
        if (string.IsNullOrWhiteSpace(StatusAlertModelRequest.ProccessContent))
        {
            _displayMessage.ShowMessageError(LocalizationResourceManager.Current["ALERT_MESSAGE_INPUT_NOTE"]);
            return;
        }
        (StatusAlertModelRequest.Id, StatusAlertModelRequest.FK_CompanyID) = Keys(Alert);
        StatusAlertModelRequest.UserID = CurrentUserGoto.UserID;
        StatusAlertModelRequest.Status = 2;
        RunOnBackground(async () => await _alertService.HandleAlertAsync(StatusAlertModelRequest), result =>
        {
            if (result?.data != true)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["ALERT_MESSAGE_PROCESS_FAIL"]);
                return;
            }
            SafeExecute(async () =>
            {
                await MopupService.Instance.PopAsync();
                WeakReferenceMessenger.Default.Send(new NavigationParameterEvent(new NavigationParameters { { "IsReloadAlert", true } }));
                _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["ALERT_MESSAGE_PROCESS_SUCCESS"]);
            });
        });
    }
}

/// <summary>
/// The handling popup of a vehicle alert.
/// </summary>
public class AlertHandlingViewModel(ViewModelBaseServices baseServices, IAlertService alertService) : AlertHandlingViewModel<AlertOnlineDetailResponse>(baseServices, alertService)
{
    protected override (int Id, int CompanyId) Keys(AlertOnlineDetailResponse alert) => (alert.Id, alert.FK_CompanyID);
}
