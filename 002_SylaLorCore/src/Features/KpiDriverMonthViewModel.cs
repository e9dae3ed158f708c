using System.Collections.ObjectModel;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Syncfusion.Maui.Charts;

namespace SylaLor.Core.Features;

/// <summary>
/// The driver's month: the overall, safety and eco scores against the month before, and each
/// day's scores as a chart and a table whose rows open the day. The ranking tab has its own view
/// model.
/// </summary>
public partial class KpiDriverMonthViewModel : GpsViewModelBase
{
    private readonly IKpiDriverService _kpiDriverService;

    /// <summary>
    /// The shown tab: 0 my score, 1 the ranking.
    /// </summary>
    [ObservableProperty]
    private int selectedTab;

    /// <summary>
    /// A day of the shown month.
    /// </summary>
    [ObservableProperty]
    private DateTime selectedDatePointMe = DateTime.Today;

    [ObservableProperty]
    private KpiDriverPointMeDataByMonthResponse pointMe;

    /// <summary>
    /// The day under the chart's trackball (the last day after loading).
    /// </summary>
    [ObservableProperty]
    private KpiDriverPointData currentChartInfo;

    [ObservableProperty]
    private ObservableCollection<CartesianSeries> chartSeries = [];

    public KpiDriverMonthViewModel(ViewModelBaseServices baseServices, IKpiDriverService kpiDriverService) : base(baseServices)
    {
        _kpiDriverService = kpiDriverService;
    }

    public override void Initialize(NavigationParameters parameters)
    {
        base.Initialize(parameters);
        // From the menu (IsGotoMenu) the page shows only the ranking, which loads itself.
        if (parameters?.TryGetValue("IsGotoMenu", out bool isGotoMenu) == true && isGotoMenu) return;
        GetDataPointMe();
    }

    [RelayCommand]
    private void DateSelected()
    {
        GetDataPointMe();
    }

    [RelayCommand]
    private void SelectPreviousDate()
    {
        SelectedDatePointMe = SelectedDatePointMe.AddMonths(-1);
        GetDataPointMe();
    }

    [RelayCommand]
    private void SelectNextDate()
    {
        SelectedDatePointMe = SelectedDatePointMe.AddMonths(1);
        GetDataPointMe();
    }

    /// <summary>
    /// The trackball hands over the points under it, one per series.
    /// </summary>
    [RelayCommand]
    private void TrackballCreated(List<TrackballPointInfo> points)
    {
        if (points?.FirstOrDefault()?.DataItem is KpiDriverPointData day)
        {
            CurrentChartInfo = day;
        }
    }

    /// <summary>
    /// Opens the day's scores.
    /// </summary>
    [RelayCommand]
    private void PushDetailPointMe(KpiDriverPointData day)
    {
        if (day is null) return;
        SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/KpiDriverDayPage", new NavigationParameters { { "Date", day.Date } }));
    }

    private void GetDataPointMe()
    {
        var first = new DateTime(SelectedDatePointMe.Year, SelectedDatePointMe.Month, 1);
        RunOnBackground(() => _kpiDriverService.GetKpiDriverPointMeDataByMonth(new KpiDriverPointMeDataByMonthRequest
        {
            FromDate = first.ToString("dd/MM/yyyy"),
            ToDate = first.AddMonths(1).AddDays(-1).ToString("dd/MM/yyyy"),
            LanguageID = LanguageID
        }), response =>
        {
            // An answer for a month the user has already left is dropped.
            if (first != new DateTime(SelectedDatePointMe.Year, SelectedDatePointMe.Month, 1)) return;
            // A month without scores shows the empty view.
            PointMe = string.IsNullOrEmpty(response?.data?.SummaryRankName) ? null : response.data;
            var days = PointMe?.Datas ?? [];
            CurrentChartInfo = days.LastOrDefault();
            ChartSeries = days.Count == 0 ? [] :
            [
                new LineSeries { ItemsSource = days, XBindingPath = nameof(KpiDriverPointData.Day), YBindingPath = nameof(KpiDriverPointData.RankScore) },
                new LineSeries { ItemsSource = days, XBindingPath = nameof(KpiDriverPointData.Day), YBindingPath = nameof(KpiDriverPointData.SafeScore) },
                new LineSeries { ItemsSource = days, XBindingPath = nameof(KpiDriverPointData.Day), YBindingPath = nameof(KpiDriverPointData.EcoScore) }
            ];
        });
    }
}
