/*
 * Both loading paths share pageIndex and canLoadMore. The first load and every reappearance reset
 * to page 1 and replace the list, while LoadMoreItems moves to the next page and appends. Read-all
 * asks for confirmation, then sets status 1 for all the user's vehicles, zeroes the global alert
 * count and reloads.
 */
namespace SylaLor.Core.Features;

/// <summary>
/// The vehicle alerts of the acting company, newest first, a page at a time: tapping one opens its
/// detail, and read-all marks every alert of the user's vehicles read.
/// </summary>
public partial class AlertOnlineViewModel : GpsViewModelBase
{
    private const int PageSize = 20;
    private readonly IAlertService _alertService;
    /// <summary>
    /// 1-based; reset to 1 on every full reload.
    /// </summary>
    private int pageIndex = 1;
    private bool canLoadMore;

    [ObservableProperty]
    private ObservableCollection<AlertOnlineDetailResponse> listAlert = [];

    public AlertOnlineViewModel(ViewModelBaseServices baseServices, IAlertService alertService) : base(baseServices)
    {
        _alertService = alertService;
    }

    public override void Initialize(NavigationParameters parameters)
    {
        base.Initialize(parameters);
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
    /// Comma-joined vehicle IDs, for example "12,40"; an absent session list gives an empty string.
    /// </summary>
    private string VehicleIds => string.Join(",", (SessionStorage.ListVehicleOnline ?? []).Select(x => x.VehicleId));

    private void GetListAlert(bool isLoadMore = false)
    {
        if (!isLoadMore) pageIndex = 1;
        RunOnBackground(async () => await _alertService.GetListAlertOnlineAsync(new AlertGetRequest
        {
            CompanyID = CurrentUserGoto.CompanyID,
            UserID = CurrentUserGoto.UserID,
            ListVehicleIDs = VehicleIds,
            PageIndex = pageIndex,
            PageSize = PageSize
        }), result =>
        {
            var alerts = result?.data ?? [];
            // A full page means more may follow: 20 items keep paging open, 7 close it. When the
            // total is an exact multiple of 20, one extra request returns nothing.
            canLoadMore = alerts.Count == PageSize;
            // A new collection is assigned instead of adding items, so the property change tells
            // the list to redraw.
            ListAlert = (isLoadMore ? ListAlert.Concat(alerts) : alerts).ToObservableCollection();
        }, showLoading: !isLoadMore);
    }

    [RelayCommand]
    private void LoadMoreItems()
    {
        // Stops requests once a short page has shown the end of the data.
        if (!canLoadMore) return;
        pageIndex++;
        GetListAlert(true);
    }

    [RelayCommand]
    private void TapAlert(ItemTappedEventArgs args)
    {
        if (args?.DataItem is not AlertOnlineDetailResponse alert) return;
        // Passes both the ID as a string and the alert object itself.
        SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/AlertDetailPage", new NavigationParameters
        {
            { "AlertKey", alert.Id.ToString() },
            { "Alert", alert },
            { "IsFromMainPage", false }
        }));
    }

    [RelayCommand]
    private void ReadAll()
    {
        // Status 0 is the only status treated as unread; with none present, or with an empty list,
        // nothing is sent.
        if (ListAlert.All(x => x.Status != 0)) return;
        SafeExecute(async () =>
        {
            if (!await _dialogpopup.ShowConfirmationDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"], LocalizationResourceManager.Current["ALERT_MESSAGE_CONFIRM_READALL"])) return;
            RunOnBackground(async () => await _alertService.ReadAllAlertAsync(new StatusAlertRequest
            {
                CompanyID = CurrentUserGoto.CompanyID,
                UserID = CurrentUserGoto.UserID,
                ListVehicleIDs = VehicleIds,
                Status = 1
            }), result =>
            {
                if (result?.data != true)
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_ERROR"]);
                    return;
                }
                // The badge count is zeroed locally instead of being read again.
                GlobalResources.Current.TotalAlert = 0;
                GetListAlert();
            });
        });
    }
}
