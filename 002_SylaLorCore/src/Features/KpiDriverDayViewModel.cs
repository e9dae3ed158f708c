using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;

namespace SylaLor.Core.Features;

/// <summary>
/// The driver's scores of one day and what cost safety and eco points. The day is today on the
/// tab, or the one handed over under "Date" when a month or ranking row opens it.
/// </summary>
public partial class KpiDriverDayViewModel : GpsViewModelBase
{
    private readonly IKpiDriverService _kpiDriverService;

    [ObservableProperty]
    private DateTime selectedDate = DateTime.Today;

    /// <summary>
    /// The day's scores; null when the driver did not drive that day.
    /// </summary>
    [ObservableProperty]
    private KpiDriverDataByDayResponse dayData;

    public KpiDriverDayViewModel(ViewModelBaseServices baseServices, IKpiDriverService kpiDriverService) : base(baseServices)
    {
        _kpiDriverService = kpiDriverService;
    }

    public override void Initialize(NavigationParameters parameters)
    {
        base.Initialize(parameters);
        if (parameters != null && parameters.TryGetValue("Date", out DateTime date))
        {
            SelectedDate = date.Date;
        }
        GetDataDay();
    }

    [RelayCommand]
    private void DateSelected()
    {
        GetDataDay();
    }

    [RelayCommand]
    private void SelectPreviousDate()
    {
        SelectedDate = SelectedDate.AddDays(-1);
        GetDataDay();
    }

    [RelayCommand]
    private void SelectNextDate()
    {
        SelectedDate = SelectedDate.AddDays(1);
        GetDataDay();
    }

    private void GetDataDay()
    {
        RunOnBackground(() => _kpiDriverService.GetKpiDriverDataByDay(new KpiDriverDataByDayRequest
        {
            Date = SelectedDate.ToString("dd/MM/yyyy"),
            LanguageID = LanguageID
        }), response =>
        {
            DayData = string.IsNullOrEmpty(response?.data?.SummaryRankName) ? null : response.data;
        });
    }
}
