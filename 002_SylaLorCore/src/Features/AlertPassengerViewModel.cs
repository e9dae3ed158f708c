/*
 * Pages through passenger alerts the same way as the online alerts. pageIndex and canLoadMore are
 * reset by full loads and advanced by LoadMoreItems. A "Vehicle" navigation parameter narrows both
 * the list and read-all to that vehicle. Reading all goes through the shared alert service with
 * IsPassenger set and clears the global passenger alert count.
 */
namespace SylaLor.Core.Features;

/// <summary>
/// The passenger alerts of the acting company's vehicles (or of the vehicle the menu was opened
/// for), newest first, a page at a time: tapping one opens its detail, and read-all marks them
/// read.
/// </summary>
public partial class AlertPassengerViewModel : GpsViewModelBase
{
    private const int PageSize = 20;
    private readonly IAlertPassengerService _alertPassengerService;
    private readonly IAlertService _alertService;
    private int pageIndex = 1;
    private bool canLoadMore;
    /// <summary>
    /// Stays null when the page was opened without a "Vehicle" parameter.
    /// </summary>
    private Vehicle vehicle;

    [ObservableProperty]
    private ObservableCollection<AlertPassengerResponse> listAlert = [];

    public AlertPassengerViewModel(ViewModelBaseServices baseServices, IAlertPassengerService alertPassengerService, IAlertService alertService) : base(baseServices)
    {
        _alertPassengerService = alertPassengerService;
        _alertService = alertService;
    }

    public override void Initialize(NavigationParameters parameters)
    {
        base.Initialize(parameters);
        // Runs before the first load, so the first request already uses the single vehicle.
        parameters?.TryGetValue("Vehicle", out vehicle);
        GetListAlert();
    }

    /// <summary>
    /// An alert opened or handled on its detail page changes its status, so the list is read
    /// again on return.
    /// </summary>
    public override void OnAppearing(NavigationParameters parameters)
    {
        base.OnAppearing(parameters);
        GetListAlert();
    }

    /// <summary>
    /// A vehicle with an ID above 0 gives just its ID, for example "57"; otherwise every online
    /// vehicle's ID is joined with commas.
    /// </summary>
    private string VehicleIds => vehicle?.VehicleId > 0 ? vehicle.VehicleId.ToString()
        : string.Join(",", (SessionStorage.ListVehicleOnline ?? []).Select(x => x.VehicleId));

    private void GetListAlert(bool isLoadMore = false)
    {
        if (!isLoadMore) pageIndex = 1;
        // Same paging rule as below: page 1 replaces the list, later pages append.
        RunOnBackground(async () => await _alertPassengerService.GetListAlertPassenger(new GetListAlertPassengerRequest
        {
            CompanyID = CurrentUserGoto.CompanyID,
            UserID = CurrentUserGoto.UserID,
            ListVehicleIDs = VehicleIds,
            PageIndex = pageIndex,
            PageSize = PageSize
        }), result =>
        {
            var alerts = result?.data ?? [];
            // Exactly 20 results keep paging open; fewer mark the last page.
            canLoadMore = alerts.Count == PageSize;
            // The whole collection is replaced so the property change fires.
            ListAlert = (isLoadMore ? ListAlert.Concat(alerts) : alerts).ToObservableCollection();
        }, showLoading: !isLoadMore);
    }

    [RelayCommand]
    private void LoadMoreItems()
    {
        // No request past a page that came back short.
        if (!canLoadMore) return;
        pageIndex++;
        GetListAlert(true);
    }

    [RelayCommand]
    private void TapAlert(ItemTappedEventArgs args)
    {
        if (args?.DataItem is not AlertPassengerResponse alert) return;
        // Only the alert's ID is passed; the detail page has to fetch the rest.
        SafeExecute(async () => await _navigationService.NavigateAsync("AlertPassengerDetailPage", new NavigationParameters { { "AlertKey", alert.Id } }, false));
    }

    [RelayCommand]
    private void ReadAll()
    {
        // With no status-0 alert, or an empty list, the confirmation is never shown.
        if (ListAlert.All(x => x.Status != 0)) return;
        SafeExecute(async () =>
        {
            if (!await _dialogpopup.ShowConfirmationDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"], LocalizationResourceManager.Current["ALERT_MESSAGE_CONFIRM_READALL"])) return;
            RunOnBackground(async () => await _alertService.ReadAllAlertAsync(new StatusAlertRequest
            {
                CompanyID = CurrentUserGoto.CompanyID,
                UserID = CurrentUserGoto.UserID,
                ListVehicleIDs = VehicleIds,
                Status = 1,
                IsPassenger = true
            }), result =>
            {
                if (result?.data != true)
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_ERROR"]);
                    return;
                }
                // Clears the passenger badge locally before reloading the list.
                GlobalResources.Current.TotalAlertPassenger = 0;
                GetListAlert();
            });
        });
    }
}
