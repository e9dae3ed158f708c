using System.Collections.ObjectModel;
using PelleNix.Core.Extension;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using Syncfusion.Maui.Charts;

namespace SylaLor.Core.Features;

/// <summary>
/// The temperature of one vehicle's sensor over a range, drawn as a zone or a line. Opened from
/// the menu (with the menu's vehicle, "Vehicle") or from a row of the temperature table
/// ("ReportDetail"), which is charted at once; the trackball shows the reading under the finger.
/// </summary>
public partial class TemperatureChartViewModel : GpsViewModelBase
{
    private readonly IReportService _reportService;

    [ObservableProperty]
    private DateTime selectedFromDate = DateTime.Today;

    [ObservableProperty]
    private DateTime selectedToDate = DateTime.Today.AddDays(1).AddSeconds(-1);

    /// <summary>
    /// The readings of the range, oldest first.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<TemperatureChartChartDisplay> listDatas = [];

    [ObservableProperty]
    private ObservableCollection<CartesianSeries> chartSeries = [];

    /// <summary>
    /// The legend: the sensors' readings at the point under the trackball.
    /// </summary>
    [ObservableProperty]
    private List<TemperatureChartChartDisplay> listTemperature = [];

    /// <summary>
    /// The reading under the trackball (the last one after a search).
    /// </summary>
    [ObservableProperty]
    private TemperatureChartChartDisplay currentChartDisplay;

    [ObservableProperty]
    private bool isShowInfo;

    [ObservableProperty]
    private bool isRotate;

    /// <summary>
    /// Two sensors share the legend, split by a divider.
    /// </summary>
    [ObservableProperty]
    private bool isTowBottle;

    /// <summary>
    /// The zone (filled) chart, else the line.
    /// </summary>
    [ObservableProperty]
    private bool isSplineArea = true;

    public TemperatureChartViewModel(ViewModelBaseServices baseServices, IReportService reportService) : base(baseServices)
    {
        _reportService = reportService;
    }

    public override void Initialize(NavigationParameters parameters)
    {
        base.Initialize(parameters);
        if (parameters != null && parameters.TryGetValue("ReportDetail", out TemperatureReportResponse row) && row != null)
        {
            SelectedVehicle = new Vehicle { VehicleId = row.FK_VehicleID, VehiclePlate = row.VehiclePlate, PrivateCode = row.PrivateCode };
            SelectedFromDate = row.StartTime.Date;
            SelectedToDate = row.StartTime.Date.AddDays(1).AddSeconds(-1);
            GetDataChart();
        }
        else if (parameters != null && parameters.TryGetValue("Vehicle", out Vehicle vehicle) && vehicle?.VehicleId > 0)
        {
            SelectedVehicle = vehicle;
        }
    }

    /// <summary>
    /// The vehicle picker hands the chosen vehicle back under "Vehicle".
    /// </summary>
    public override void OnNavigatedParameter(NavigationParameters parameters)
    {
        base.OnNavigatedParameter(parameters);
        if (parameters != null && parameters.TryGetValue("Vehicle", out Vehicle vehicle) && vehicle?.VehicleId > 0)
        {
            SelectedVehicle = vehicle;
        }
    }

    protected override void OnCompanyChanged(int companyID)
    {
        base.OnCompanyChanged(companyID);
        SelectedVehicle = new Vehicle();
        ListDatas = [];
        ChartSeries = [];
        IsShowInfo = false;
    }

    [RelayCommand]
    private void SelectVehicleReportLookup()
    {
        SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/VehicleLookUpPage"));
    }

    [RelayCommand]
    private void DateSelected()
    {
        if (SelectedFromDate > SelectedToDate)
        {
            _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_REPORT_MESSAGE_STARTTIMEGREATERENDTIME"]);
        }
    }

    /// <summary>
    /// Checks the vehicle and the range, then loads the readings and draws them.
    /// </summary>
    [RelayCommand]
    private void GetDataChart()
    {
        if (SelectedVehicle is null || SelectedVehicle.VehicleId <= 0)
        {
            _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_SELECTVEHICLE"]);
            return;
        }
        if (SelectedFromDate > SelectedToDate)
        {
            _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_REPORT_MESSAGE_STARTTIMEGREATERENDTIME"]);
            return;
        }
        RunOnBackground(() => _reportService.GetTemperatureChartReport(new TemperatureReportChartRequest
        {
            VehicleID = SelectedVehicle.VehicleId,
            CompanyID = CurrentUserGoto.CompanyID,
            FromDate = SelectedFromDate,
            ToDate = SelectedToDate
        }), response =>
        {
            var title = LocalizationResourceManager.Current["TEMPERATUREREPORT_LABEL_SENSOR"];
            ListDatas = (response?.data ?? []).Where(point => point.Temperature.HasValue).Select((point, i) => new TemperatureChartChartDisplay
            {
                Id = i + 1,
                Title = title,
                Time = point.Time,
                VelocityGPS = point.VelocityGPS,
                MachineStatus = point.MachineStatus ? LocalizationResourceManager.Current["TEMPERATUREREPORTCHART_TURNON_ENGINE"] : null,
                Km = point.Km,
                Temperature = point.Temperature,
                Color = new SolidColorBrush(PelleNix.Core.Styles.AppColors.PrimaryColor)
            }).ToObservableCollection();
            DrawChart();
            ShowReading(ListDatas.LastOrDefault());
        });
    }

    [RelayCommand]
    private void SplineAreaChanged(object obj)
    {
        IsSplineArea = true;
        DrawChart();
    }

    [RelayCommand]
    private void SplineChanged(object obj)
    {
        IsSplineArea = false;
        DrawChart();
    }

    [RelayCommand]
    private void RotateChart()
    {
        IsRotate = !IsRotate;
    }

    /// <summary>
    /// The trackball hands over the points under it, one per series.
    /// </summary>
    [RelayCommand]
    private void TrackballCreated(List<TrackballPointInfo> points)
    {
        if (points?.FirstOrDefault()?.DataItem is TemperatureChartChartDisplay reading)
        {
            ShowReading(reading);
        }
    }

    private void DrawChart()
    {
        CartesianSeries series = IsSplineArea ? new SplineAreaSeries() : new SplineSeries();
        series.ItemsSource = ListDatas;
        series.XBindingPath = nameof(TemperatureChartChartDisplay.Time);
        series.YBindingPath = nameof(TemperatureChartChartDisplay.Temperature);
        ChartSeries = ListDatas.Count > 0 ? [series] : [];
    }

    private void ShowReading(TemperatureChartChartDisplay reading)
    {
        CurrentChartDisplay = reading;
        ListTemperature = reading is null ? [] : [reading];
        IsTowBottle = ListTemperature.Count == 2;
        IsShowInfo = reading != null;
    }
}
