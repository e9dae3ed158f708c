/*
 * Loads the dashboard for the current company when the view model is first initialized, and again
 * whenever the company changes. Each load sends two independent background requests over the same
 * range, from midnight today to now. One fills the summary and the four-slice state chart, and the
 * other fills the per-vehicle list. Either may finish first, and neither waits for or clears the
 * other.
 */
using System.Collections.ObjectModel;
using PelleNix.Core.Extension;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Service.Utilities;
using CommunityToolkit.Mvvm.ComponentModel;
using SylaLor.Entities.RequestEntity;
using SylaLor.Service.IService;

namespace SylaLor.Core.Features;

/// <summary>
/// The company's day so far: distance, driving time and violations in total (the summary) and per
/// vehicle (the detail), and how many vehicles are moving, stopped, parked or silent now.
/// </summary>
public partial class DashboardViewModel : GpsViewModelBase
{
    private readonly IDashboardService _dashboardService;
    private readonly IMapper _mapper;

    [ObservableProperty]
    private DashboardModel dashboard;

    /// <summary>
    /// The vehicles by their state now, for the chart.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<DashboardChartModel> listChart;

    /// <summary>
    /// The vehicles' own figures, most violations first.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<DashboardDetailModel> listDetail;

    public DashboardViewModel(ViewModelBaseServices baseServices, IDashboardService dashboardService, IMapper mapper) : base(baseServices)
    {
        _dashboardService = dashboardService;
        _mapper = mapper;
    }

    public override void Initialize(NavigationParameters parameters)
    {
        base.Initialize(parameters);
        LoadDashboard();
    }

    protected override void OnCompanyChanged(int companyID)
    {
        base.OnCompanyChanged(companyID);
        LoadDashboard();
    }

    private void LoadDashboard()
    {
        // The same request object serves both calls, so summary and detail always cover the same
        // span.
        var request = new ReportBaseModel { CompanyID = CurrentUserGoto.CompanyID, FromDate = DateTime.Today, ToDate = DateTime.Now };
        RunOnBackground(() => _dashboardService.GetDashboard(request), response =>
        {
            // With no response or no data nothing is assigned, and the earlier summary and chart
            // stay on screen.
            if (response?.data is not { } data) return;
            Dashboard = _mapper.MapProperties<DashboardModel>(data);
            // Each slice carries the sum of all four counts so it can show its share: 5 moving, 2
            // stopped, 3 parked and 0 silent give a total of 10, and moving is 5 of 10.
            var total = data.CountVehicleMoving + data.CountVehicleStopped + data.CountVehicleParked + data.CountVehicleLostSignal;
            ListChart =
            [
                new DashboardChartModel { Status = LocalizationResourceManager.Current["DASHBOARD_LABEL_MOVING"], Count = data.CountVehicleMoving, TotalCount = total },
                new DashboardChartModel { Status = LocalizationResourceManager.Current["DASHBOARD_LABEL_STOPPED"], Count = data.CountVehicleStopped, TotalCount = total },
                new DashboardChartModel { Status = LocalizationResourceManager.Current["DASHBOARD_LABEL_PARKED"], Count = data.CountVehicleParked, TotalCount = total },
                new DashboardChartModel { Status = LocalizationResourceManager.Current["DASHBOARD_LABEL_LOSTSIGNAL"], Count = data.CountVehicleLostSignal, TotalCount = total }
            ];
        });
        RunOnBackground(() => _dashboardService.GetDashboardDetail(request), response =>
        {
            // A missing response or missing data maps to an empty list, so the detail is cleared
            // rather than kept.
            ListDetail = _mapper.MapListProperties<DashboardDetailModel>(response?.data ?? []).ToObservableCollection();
        }, false);
    }
}
