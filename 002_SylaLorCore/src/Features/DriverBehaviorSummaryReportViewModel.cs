/*
 * Drives the AI-camera behaviour report for the selected vehicle. SearchDataReport fetches the
 * rows for the range and filter, sorts them, and derives the four behaviour totals and the
 * doughnut from them. The filter's lists of vehicle groups and drivers load on initialization.
 * They reload when the company changes, which also clears the rows, totals and filter.
 * SetViewFilter hands the filter object and lists to the filter sheet, and DisplayFilter takes the
 * edited filter back for the next search.
 */
using System.Collections.ObjectModel;
using PelleNix.Core.Extension;
using PelleNix.Core.Interfaces;
using PelleNix.Core.Models;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Constant;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;

namespace SylaLor.Core.Features;

/// <summary>
/// What the vehicle's AI camera caught in the range (dozing, phone use, distraction, smoking):
/// the totals as a doughnut and a row per driver, day and behaviour. The filter narrows it by
/// vehicle group, driver, behaviour and speed.
/// </summary>
public partial class DriverBehaviorSummaryReportViewModel : ReportGpsViewModelBase
{
    /// <summary>
    /// Sets the chart slices' order, one slice per entry.
    /// </summary>
    private static readonly AICAMEventType[] Behaviors = [AICAMEventType.Doze, AICAMEventType.UsingPhone, AICAMEventType.Distraction, AICAMEventType.Smoking];

    private readonly IVehicleOnlineService _vehicleOnlineService;
    private readonly IDriverService _driverService;

    [ObservableProperty]
    private ObservableCollection<ImageStatisticsResponse> listDataSearch;

    /// <summary>
    /// The doughnut's slices, in the legend's order: dozing, phone use, distraction, smoking.
    /// </summary>
    [ObservableProperty]
    private List<AICamChartModel> chartData = [];

    /// <summary>
    /// Four brushes, one for each entry of Behaviors.
    /// </summary>
    [ObservableProperty]
    private List<Brush> customBrushes =
    [
        new SolidColorBrush(Color.FromRgb(234, 84, 85)),
        new SolidColorBrush(Color.FromRgb(44, 116, 179)),
        new SolidColorBrush(Color.FromRgb(255, 178, 107)),
        new SolidColorBrush(Color.FromRgb(3, 201, 136))
    ];

    [ObservableProperty]
    private int totalViolate;

    [ObservableProperty]
    private int totalDoze;

    [ObservableProperty]
    private int totalUsingPhone;

    [ObservableProperty]
    private int totalDistract;

    [ObservableProperty]
    private int totalSmoking;

    public DriverBehaviorSummaryReportViewModel(ViewModelBaseServices baseServices, IVehicleOnlineService vehicleOnlineService, IDriverService driverService) : base(baseServices)
    {
        _vehicleOnlineService = vehicleOnlineService;
        _driverService = driverService;
    }

    /// <summary>
    /// The filter sheet's values: groups, drivers, behaviour and speeds.
    /// </summary>
    public FilterDriverBehavior Filter { get; set; } = new();

    public List<ComboboxModel> ListVehicleGroupData { get; set; } = [];

    public List<ComboboxModel> ListDriverData { get; set; } = [];

    public override void Initialize(NavigationParameters parameters)
    {
        base.Initialize(parameters);
        GetFilterData();
    }

    protected override void OnCompanyChanged(int companyID)
    {
        base.OnCompanyChanged(companyID);
        // Rows, totals and filter belong to the previous company, so they are cleared before its
        // groups and drivers are fetched again.
        ListDataSearch = [];
        Filter.ResetFilter();
        SetTotals([]);
        GetFilterData();
    }

    public override void SearchDataReport()
    {
        // The request covers only the selected vehicle's plate; the filter's groups, drivers,
        // behaviour and speed range narrow it further, and the behaviour is sent as its integer
        // value.
        RunOnBackground(() => _reportService.GetListAIImageStatistics(new ImageStatisticsRequest
        {
            CompanyID = CurrentUserGoto.CompanyID,
            FromDate = FromDate,
            ToDate = ToDate,
            VehicleGroup = Filter.VehicleGroup,
            VehiclePlates = [VehicleSelect.VehiclePlate],
            Drivers = Filter.Drivers,
            BehaviorType = (int)Filter.BehaviorType,
            MinSpeed = Filter.MinSpeed,
            MaxSpeed = Filter.MaxSpeed
        }), response =>
        {
            // A missing response gives no rows, which clears the table and sets every total to
            // zero.
            var rows = response?.data ?? [];
            // Rows go by date, and by driver name within a date.
            ListDataSearch = rows.OrderBy(r => r.Date).ThenBy(r => r.DriverName).ToObservableCollection();
            SetTotals(rows);
        });
    }

    /// <summary>
    /// The vehicle's images of the row's day.
    /// </summary>
    [RelayCommand]
    private void PushDetail(ImageStatisticsResponse row)
    {
        SafeExecute(async () =>
        {
            if (row is null) return;
            // Without the image permission an error is shown and nothing opens.
            if (!CheckPermision((int)PermissionDMS.IMAGE))
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_NOPERMISSION"]);
                return;
            }
            // The range spans the row's whole day: a row dated 14:30 on a day opens 00:00:00 to
            // 23:59:59 of that day. The vehicle passed is the selected one, not one taken from the
            // row.
            await _navigationService.NavigateAsync(PageName.ListImageVehiclePage, new NavigationParameters
            {
                { "ReportDate", new Tuple<DateTime, DateTime>(row.Date.Date, row.Date.Date.AddDays(1).AddSeconds(-1)) },
                { "Vehicle", new Vehicle { VehicleId = VehicleSelect.VehicleId, VehiclePlate = VehicleSelect.VehiclePlate, PrivateCode = VehicleSelect.PrivateCode, Imei = VehicleSelect.Imei } }
            }, true);
        });
    }

    public override void SetViewFilter()
    {
        base.SetViewFilter();
        FilterView = new DriverBehaviorFilterPortrait();
        // The current Filter instance and the two lists, as they are at this moment, are handed to
        // the sheet under these keys.
        FilterParameter =
        [
            new ReportFilterParameter { Key = "FilterParams", ValueFilter = Filter },
            new ReportFilterParameter { Key = "Driver", ValueFilter = ListDriverData },
            new ReportFilterParameter { Key = "VehicleGroupList", ValueFilter = ListVehicleGroupData }
        ];
    }

    public override void DisplayFilter(List<ReportFilterParameter> obj)
    {
        base.DisplayFilter(obj);
        // If no FilterDriverBehavior comes back under FilterParams, the current filter is kept.
        if (obj.FirstOrDefault(p => p.Key == "FilterParams")?.ValueFilter is FilterDriverBehavior filter)
        {
            Filter = filter;
        }
    }

    /// <summary>
    /// The vehicle groups and drivers the filter offers.
    /// </summary>
    private void GetFilterData()
    {
        RunOnBackground(() => _vehicleOnlineService.GetListVehicleGroup(CurrentUserGoto.UserID, CurrentUserGoto.CompanyID), response =>
        {
            // Group keys are the group IDs and driver keys are the driver IDs as text; a missing
            // response gives an empty list. The two requests run independently.
            ListVehicleGroupData = (response?.data ?? []).Select(g => new ComboboxModel { Key = g.PK_VehicleGroupID, Value = g.Name }).ToList();
        }, false);
        RunOnBackground(() => _driverService.GetListDriver(CurrentUserGoto.CompanyID), response =>
        {
            ListDriverData = (response?.data ?? []).Select(d => new ComboboxModel { Key = d.Id.ToString(), Value = d.DisplayName }).ToList();
        }, false);
    }

    private void SetTotals(List<ImageStatisticsResponse> rows)
    {
        // A row counts toward every type whose flag bits are all set in its BehaviorType, so one
        // row can add to several totals while TotalViolate below counts it once.
        int Count(AICAMEventType type) => rows.Where(r => r.BehaviorType.HasFlag(type)).Sum(r => r.CountViolation);
        TotalDoze = Count(AICAMEventType.Doze);
        TotalUsingPhone = Count(AICAMEventType.UsingPhone);
        TotalDistract = Count(AICAMEventType.Distraction);
        TotalSmoking = Count(AICAMEventType.Smoking);
        TotalViolate = rows.Sum(r => r.CountViolation);
        // Slice names come from a key built from the type's name, such as Doze giving
        // AICAMEVENTTYPE_DOZE and UsingPhone giving AICAMEVENTTYPE_USINGPHONE.
        ChartData = Behaviors.Select(type => new AICamChartModel
        {
            Name = LocalizationResourceManager.Current[$"AICAMEVENTTYPE_{type.ToString().ToUpperInvariant()}"],
            Value = Count(type)
        }).ToList();
    }
}
