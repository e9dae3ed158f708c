/*
 * Requests the QCVN31 speed report for the selected vehicle and range through the base report
 * service, numbers the returned rows and works out the page count. The IsOptionData switch goes to
 * the filter view in SetViewFilter, comes back in DisplayFilter, and is sent with the next search.
 */
using System.Collections.ObjectModel;
using PelleNix.Core.Extension;
using PelleNix.Core.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;

namespace SylaLor.Core.Features;

/// <summary>
/// The speed-per-second report (QCVN31): one row per minute with the vehicle's speed at each of its
/// seconds. The filter keeps only the minutes with data.
/// </summary>
public partial class QCVN31SpeedReportViewModel : ReportGpsViewModelBase
{
    [ObservableProperty]
    private ObservableCollection<QCVN31SpeedResponse> listDatas;

    [ObservableProperty]
    private bool isOptionData;

    public QCVN31SpeedReportViewModel(ViewModelBaseServices baseServices) : base(baseServices)
    {
    }

    protected override void OnCompanyChanged(int companyID)
    {
        base.OnCompanyChanged(companyID);
        // A new company clears the results and turns the option off.
        ListDatas = new();
        IsOptionData = false;
    }

    public override void SearchDataReport()
    {
        // Only the single selected vehicle's id is sent, as a string.
        RunOnBackground(() => _reportService.GetListQCVN31SpeedReport(new QCVN31SpeedRequest
        {
            VehicleIDs = VehicleSelect.VehicleId.ToString(),
            CompanyID = CurrentUserGoto.CompanyID,
            FromDate = FromDate,
            ToDate = ToDate,
            PageIndex = PageIndex,
            PageSize = PageSize,
            IsOptionData = IsOptionData
        }), response =>
        {
            // Ten rows a page, numbered from 1 in the order received.
            PageCount = 0;
            ListDatas = (response?.data ?? []).Select((item, i) =>
            {
                item.OrderNumber = i + 1;
                return item;
            }).ToObservableCollection();
            // For example, 25 rows give 3 pages, and no rows give 0.
            PageCount = (int)Math.Ceiling(ListDatas.Count / 10.0);
        });
    }

    public override void SetViewFilter()
    {
        base.SetViewFilter();
        FilterView = new QCVN31SpeedReportFilter();
        FilterParameter = [new ReportFilterParameter { Key = nameof(IsOptionData), ValueFilter = IsOptionData }];
    }

    public override void DisplayFilter(List<ReportFilterParameter> obj)
    {
        base.DisplayFilter(obj);
        foreach (var item in obj.Where(item => item.Key == nameof(IsOptionData)))
        {
            // If several entries share the key, the last one wins.
            IsOptionData = (bool)item.ValueFilter;
        }
    }
}
