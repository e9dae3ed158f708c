/*
 * Keeps the user's online vehicles from session storage and filters them as the search text
 * changes. Filtering waits for a half-second pause, and on a tapped vehicle the user confirms
 * before the SOS alert is sent through the alert service. Each search cancels the pending delay of
 * the one before, so only the last text typed within 500 ms reaches the filter. Results and alert
 * outcomes are applied in RunOnBackground's completion callbacks.
 */
using PelleNix.Utilities.Extensions;

namespace SylaLor.Core.Features;

/// <summary>
/// Sends an SOS for a vehicle: the user's vehicles, searchable by code or plate; tapping one
/// asks for confirmation and raises the SOS alert for it.
/// </summary>
public partial class SOSViewModel : GpsViewModelBase
{
    private readonly IAlertService _alertService;
    /// <summary>
    /// Shared by all Search calls and replaced on every keystroke, so the previous pending delay
    /// can be cancelled.
    /// </summary>
    private CancellationTokenSource cts;

    [ObservableProperty]
    private ObservableCollection<VehicleOnline> listVehicle = [];

    public SOSViewModel(ViewModelBaseServices baseServices, IAlertService alertService) : base(baseServices)
    {
        _alertService = alertService;
    }

    public override void Initialize(NavigationParameters parameters)
    {
        base.Initialize(parameters);
        // A null session list becomes an empty collection, so ListVehicle is never null after
        // initialization.
        ListVehicle = (SessionStorage.ListVehicleOnline ?? []).ToObservableCollection();
    }

    [RelayCommand]
    private void Search(TextChangedEventArgs args)
    {
        cts?.Cancel();
        cts = new CancellationTokenSource();
        var token = cts.Token;
        RunOnBackground(async () =>
        {
            await Task.Delay(500, token);
            var text = args?.NewTextValue;
            // Empty or whitespace text keeps every vehicle; otherwise a vehicle stays when
            // UnSignContains matches its code or its plate, and a null code or plate counts as no
            // match.
            return (SessionStorage.ListVehicleOnline ?? []).FindAll(v => string.IsNullOrWhiteSpace(text)
                || v.PrivateCode?.UnSignContains(text) == true || v.VehiclePlate?.UnSignContains(text) == true);
        }, vehicles => ListVehicle = vehicles.ToObservableCollection(), showLoading: false);
    }

    [RelayCommand]
    private void SendSOS(ItemTappedEventArgs args)
    {
        // Taps on anything other than a VehicleOnline are ignored.
        if (args?.DataItem is not VehicleOnline vehicle) return;
        SafeExecute(async () =>
        {
            if (!await _dialogpopup.ShowConfirmationDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"], LocalizationResourceManager.Current["SOS_MESSAGE_CONFIRM", vehicle.PrivateCode])) return;
            RunOnBackground(async () => await _alertService.SendAlertSOS(new AlertSOSRequest
            {
                FK_CompanyID = CurrentUserGoto.CompanyID,
                FK_VehicleID = vehicle.VehicleId,
                UserID = UserInfo.UserId
            }), result =>
            {
                // Only a data value of true counts as success; a null result or false shows the
                // failure message.
                if (result?.data == true)
                {
                    _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["SOS_MESSAGE_SUCCESS", vehicle.PrivateCode]);
                }
                else
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["SOS_MESSAGE_FAIL"]);
                }
            });
        });
    }
}
