/*
 * Loads one vehicle's fuel chart for the report's range and turns the rows into two line series,
 * fuel and GPS speed. The series' x values are the time or the kilometres, chosen by IsByTime. The
 * same flag goes into the request, and the filter page edits it. Opened with a fuel summary day,
 * it sets the range to that whole day and the vehicle from the row, then searches at once. A
 * company change empties the data.
 */
using System.Collections.ObjectModel;
using PelleNix.Core.Extension;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using Syncfusion.Maui.Charts;

namespace SylaLor.Core.Features;

/// <summary>
/// The fuel chart of one vehicle: its fuel level and speed along the distance driven, or by time
/// when the filter asks. Opened from the menu, or from a day of the fuel summary ("ReportDetail").
/// </summary>
public partial class FuelChartReportViewModel : ReportGpsViewModelBase
{
    /// <summary>
    /// Null until the first search or company change.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<FuelChartReportResponse> listDatas;

    [ObservableProperty]
    private bool isByTime;

    /// <summary>
    /// The fuel and speed lines the chart draws from ListDatas.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<CartesianSeries> chartSeries = [];

    public FuelChartReportViewModel(ViewModelBaseServices baseServices) : base(baseServices)
    {
    }

    public override void Initialize(NavigationParameters parameters)
    {
        base.Initialize(parameters);
        // A summary day sets CurrentTimeSelectType to 3 and covers 00:00:00 to 23:59:59 of that
        // date.
        if (parameters != null && parameters.TryGetValue("ReportDetail", out FuelsSummariesResponse day) && day != null)
        {
            CurrentTimeSelectType = 3;
            FromDate = day.Date.Date;
            ToDate = day.Date.Date.AddDays(1).AddSeconds(-1);
            VehicleSelect = new Vehicle { VehicleId = day.FK_VehicleID, VehiclePlate = day.VehiclePlate, PrivateCode = day.PrivateCode };
            // Searches straight away for the day and vehicle taken from the row.
            SearchData();
        }
    }

    protected override void OnCompanyChanged(int companyID)
    {
        base.OnCompanyChanged(companyID);
        // Clears rows and lines, so no data from another company stays on screen.
        ListDatas = new();
        ChartSeries = [];
    }

    public override void SearchDataReport()
    {
        RunOnBackground(() => _reportService.GetFuelChart(new FuelChartRequest
        {
            VehicleID = VehicleSelect.VehicleId,
            CompanyID = CurrentUserGoto.CompanyID,
            FromDate = FromDate,
            ToDate = ToDate,
            IsByTime = IsByTime
        }), response =>
        {
            // A null response or null data gives an empty collection, which shows the empty view.
            ListDatas = (response?.data ?? []).ToObservableCollection();
            // The x path follows the same IsByTime value sent in the request.
            var xPath = IsByTime ? nameof(FuelChartReportResponse.Time) : nameof(FuelChartReportResponse.Km);
            // Both lines draw from the same rows: fuel first, then GPS speed.
            ChartSeries =
            [
                new LineSeries { ItemsSource = ListDatas, XBindingPath = xPath, YBindingPath = nameof(FuelChartReportResponse.Fuel) },
                new LineSeries { ItemsSource = ListDatas, XBindingPath = xPath, YBindingPath = nameof(FuelChartReportResponse.VelocityGPS) }
            ];
        });
    }

    public override void SetViewFilter()
    {
        base.SetViewFilter();
        FilterView = new FuelChartFilter();
        // The filter page opens with the current IsByTime.
        FilterParameter = [new ReportFilterParameter { Key = nameof(IsByTime), ValueFilter = IsByTime }];
    }

    public override void DisplayFilter(List<ReportFilterParameter> obj)
    {
        base.DisplayFilter(obj);
        // Only IsByTime entries are read, and with duplicates the last one wins. ValueFilter must
        // be a bool for the cast.
        foreach (var item in obj.Where(item => item.Key == nameof(IsByTime)))
        {
            IsByTime = (bool)item.ValueFilter;
        }
    }
}
