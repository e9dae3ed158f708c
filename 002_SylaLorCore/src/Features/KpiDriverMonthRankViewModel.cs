using System.Collections.ObjectModel;
using PelleNix.Core.Extension;
using PelleNix.Core.Helpers;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;

namespace SylaLor.Core.Features;

/// <summary>
/// The company's drivers ranked by their mean score over a month or a day: the first three on the
/// podium, then the list, searchable by name. The ranking tab builds it and it loads at once; in
/// the day view the signed-in driver's row opens that day's scores.
/// </summary>
public partial class KpiDriverMonthRankViewModel : GpsViewModelBase
{
    private readonly IKpiDriverService _kpiDriverService;

    [ObservableProperty]
    private DateTime selectedDateRank = DateTime.Today;

    /// <summary>
    /// The month ranking, else the day's.
    /// </summary>
    [ObservableProperty]
    private bool isShowMonth = true;

    /// <summary>
    /// The rank column spans the hidden detail column in the month view.
    /// </summary>
    [ObservableProperty]
    private int columnSpan = 2;

    /// <summary>
    /// Every ranked driver.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<KpiDriverRankDataByMonthResponse> listRankOrigin = [];

    /// <summary>
    /// The drivers whose name holds the searched text.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<KpiDriverRankDataByMonthResponse> listRank = [];

    [ObservableProperty]
    private KpiDriverRankDataByMonthResponse userRank1;

    [ObservableProperty]
    private KpiDriverRankDataByMonthResponse userRank2;

    [ObservableProperty]
    private KpiDriverRankDataByMonthResponse userRank3;

    private string searchText;

    public KpiDriverMonthRankViewModel() : base(ServiceHelpers.GetService<ViewModelBaseServices>())
    {
        _kpiDriverService = ServiceHelpers.GetService<IKpiDriverService>();
        // The tab has no page of its own: it opens pages on the app's window.
        _navigationService.Navigation = Application.Current.MainPage.Navigation;
        GetDataRank();
    }

    [RelayCommand]
    private void DateSelected()
    {
        GetDataRank();
    }

    [RelayCommand]
    private void SelectPreviousDate()
    {
        SelectedDateRank = IsShowMonth ? SelectedDateRank.AddMonths(-1) : SelectedDateRank.AddDays(-1);
        GetDataRank();
    }

    [RelayCommand]
    private void SelectNextDate()
    {
        SelectedDateRank = IsShowMonth ? SelectedDateRank.AddMonths(1) : SelectedDateRank.AddDays(1);
        GetDataRank();
    }

    [RelayCommand]
    private void SwitchDateType()
    {
        IsShowMonth = !IsShowMonth;
        ColumnSpan = IsShowMonth ? 2 : 1;
        GetDataRank();
    }

    [RelayCommand]
    private void SearchVehicle(TextChangedEventArgs e)
    {
        searchText = e?.NewTextValue;
        FilterRank();
    }

    /// <summary>
    /// Opens the scores of the ranking's day (the signed-in driver's row).
    /// </summary>
    [RelayCommand]
    private void PushDetailRank(KpiDriverRankDataByMonthResponse driver)
    {
        if (driver is null || !driver.IsVisibleViewButton) return;
        SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/KpiDriverDayPage", new NavigationParameters { { "Date", SelectedDateRank.Date } }));
    }

    private void GetDataRank()
    {
        var (month, day) = (IsShowMonth, SelectedDateRank.Date);
        var from = month ? new DateTime(day.Year, day.Month, 1) : day;
        var to = month ? from.AddMonths(1).AddDays(-1) : from;
        RunOnBackground(() => _kpiDriverService.GetKpiDriverRankDataByMonth(new KpiDriverRankDataByMonthRequest
        {
            FromDate = from.ToString("dd/MM/yyyy"),
            ToDate = to.ToString("dd/MM/yyyy"),
            CompanyID = CurrentUserGoto.CompanyID
        }), response =>
        {
            // An answer for a range the user has already left is dropped.
            if (month != IsShowMonth || day != SelectedDateRank.Date) return;
            ListRankOrigin = (response?.data ?? []).OrderBy(r => r.STT).ToObservableCollection();
            UserRank1 = ListRankOrigin.ElementAtOrDefault(0);
            UserRank2 = ListRankOrigin.ElementAtOrDefault(1);
            UserRank3 = ListRankOrigin.ElementAtOrDefault(2);
            FilterRank();
        });
    }

    private void FilterRank()
    {
        ListRank = ListRankOrigin.Where(r => string.IsNullOrWhiteSpace(searchText) || r.DriverName?.Contains(searchText.Trim(), StringComparison.CurrentCultureIgnoreCase) == true).ToObservableCollection();
    }
}
