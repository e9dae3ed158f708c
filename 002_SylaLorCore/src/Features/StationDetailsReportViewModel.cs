/*
 * Loads the station details report for the selected vehicle and period, using the filter's minimum
 * minutes and station. The search numbers each returned visit and sets the page count for the
 * view's ten-row pager. Row commands open the route or the camera playback for a visit's in and
 * out times. Station choices are reloaded and the filter is reset whenever the company changes.
 * Column visibility comes from stored show/hide settings for this report's table id, seeded with
 * defaults on first use.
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
using SylaLor.Entities.ResponseEntity.Report.Base;
using SylaLor.Service.IService;

namespace SylaLor.Core.Features;

/// <summary>
/// The vehicle's visits to the company's stations (one station or all) lasting at least
/// NumberOfMinute minutes, with links to the route and the video of each visit.
/// </summary>
public partial class StationDetailsReportViewModel : ReportGpsViewModelBase
{
    private readonly IStationLocationService _stationLocationService;

    /// <summary>
    /// Table id under which this report's column settings are looked up and stored in
    /// DisplayColumnHide.
    /// </summary>
    public override int ShowHideColumnTableID { get; set; } = 13;

    [ObservableProperty]
    private ObservableCollection<StationDetailsResponse> listDatas;

    /// <summary>
    /// Reset to 0 on a company change and restored from the filter in DisplayFilter.
    /// </summary>
    [ObservableProperty]
    private int numberOfMinute;

    /// <summary>
    /// The chosen station; key -1 is every station.
    /// </summary>
    [ObservableProperty]
    private ComboboxModel selectedLocationStation = new() { Key = -1, Value = LocalizationResourceManager.Current["COMMON_LABEL_ALL"] };

    /// <summary>
    /// Once loaded, always starts with the "All" entry (key -1), followed by the company's
    /// stations.
    /// </summary>
    [ObservableProperty]
    private List<ComboboxModel> listLocationStations = [];

    public StationDetailsReportViewModel(ViewModelBaseServices baseServices, IStationLocationService stationLocationService) : base(baseServices)
    {
        _stationLocationService = stationLocationService;
    }

    public override void Initialize(NavigationParameters parameters)
    {
        base.Initialize(parameters);
        GetListLocationStations();
    }

    protected override void OnCompanyChanged(int companyID)
    {
        base.OnCompanyChanged(companyID);
        // Clears the previous company's rows and filter before its stations are reloaded, so an
        // old station key is not sent with the new company.
        ListDatas = [];
        NumberOfMinute = 0;
        // A fresh "All" entry; GetListLocationStations then replaces it with the one placed in the
        // new list.
        SelectedLocationStation = new ComboboxModel { Key = -1, Value = LocalizationResourceManager.Current["COMMON_LABEL_ALL"] };
        GetListLocationStations();
    }

    public override void SearchDataReport()
    {
        // Only the one selected vehicle's id is sent. Key -1 ("All") sends an empty LandmarkIDs
        // string, and any other key is sent as its text, so key 57 becomes "57".
        RunOnBackground(() => _reportService.GetListStationDetailsReport(new StationDetailsRequest
        {
            VehicleIDs = VehicleSelect.VehicleId.ToString(),
            CompanyID = CurrentUserGoto.CompanyID,
            FromDate = FromDate,
            ToDate = ToDate,
            PageIndex = PageIndex,
            PageSize = PageSize,
            NumberOfMinute = NumberOfMinute,
            LandmarkIDs = Convert.ToInt32(SelectedLocationStation.Key) == -1 ? string.Empty : SelectedLocationStation.Key.ToString()
        }), response =>
        {
            // Setting 0 first forces a PageCount change notification even when the new count
            // equals the old one.
            PageCount = 0;
            ListDatas = (response?.data ?? []).Select((item, i) =>
            {
                // OrderNumber is the 1-based position in this response; both row commands find a
                // visit by it, so it must stay unique within ListDatas.
                item.OrderNumber = i + 1;
                return item;
            }).ToObservableCollection();
            // The divisor 10 matches the view's pager page size: 23 rows give ceiling(2.3) = 3
            // pages, and no rows give 0.
            PageCount = (int)Math.Ceiling(ListDatas.Count / 10d);
        });
    }

    /// <summary>
    /// The company's stations, "All" first.
    /// </summary>
    private void GetListLocationStations()
    {
        RunOnBackground(() => _stationLocationService.GetListLocationStation(CurrentUserGoto.CompanyID), response =>
        {
            var all = new ComboboxModel { Key = -1, Value = LocalizationResourceManager.Current["COMMON_LABEL_ALL"] };
            // Each station's PK_LandmarkID and Name become an entry after "All"; a null response
            // leaves only "All".
            ListLocationStations = [all, .. (response?.data ?? []).Select(s => new ComboboxModel { Key = s.PK_LandmarkID, Value = s.Name })];
            // Every reload resets the selection to "All", dropping any earlier choice.
            SelectedLocationStation = all;
        }, false);
    }

    /// <summary>
    /// The vehicle's route during the visit (a row's OrderNumber).
    /// </summary>
    [RelayCommand]
    private void PushToViewRoute(int? orderNumber)
    {
        SafeExecute(async () =>
        {
            // Permission is checked before the lookup, so a user without map access gets the
            // message even for an unknown row.
            if (!CheckPermision((int)PermissionCPOC.OpenMap))
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["STATIONDETAILS_MESSAGE_NO_PERMISSION_ROUTE"]);
                return;
            }
            // A null or unmatched order number ends the command without a message.
            var visit = ListDatas?.FirstOrDefault(x => x.OrderNumber == orderNumber);
            if (visit is null) return;
            // The route report receives the visit's in and out times as its date range, along with
            // the selected vehicle.
            await _navigationService.NavigateAsync(PageName.RouteReport, new NavigationParameters
            {
                { "ReportDate", new Tuple<DateTime, DateTime>(visit.TimeInStation, visit.TimeOutStation) },
                { "Vehicle", VehicleSelect }
            }, true);
        });
    }

    /// <summary>
    /// The video the vehicle's camera recorded during the visit.
    /// </summary>
    [RelayCommand]
    private void PushToViewVideo(int? orderNumber)
    {
        SafeExecute(async () =>
        {
            var visit = ListDatas?.FirstOrDefault(x => x.OrderNumber == orderNumber);
            // Visits that are not found or have no camera video are ignored without a message.
            if (visit is null || !visit.IsVideoCam) return;
            // Playback gets a new Vehicle carrying only the id, plate and private code of the
            // selected vehicle, with the visit's times as its range.
            await _navigationService.NavigateAsync(new NavigationPage(new PlaybackVideoPage(new NavigationParameters
            {
                { "ReportDate", new Tuple<DateTime, DateTime>(visit.TimeInStation, visit.TimeOutStation) },
                { "Vehicle", new Vehicle { VehicleId = VehicleSelect.VehicleId, VehiclePlate = VehicleSelect.VehiclePlate, PrivateCode = VehicleSelect.PrivateCode } }
            })));
        });
    }

    public override void DisplayColumnHide()
    {
        base.DisplayColumnHide();
        // Settings are kept separately for each table and each current language.
        var columns = _showHideColumnService.Find(r => r.IDTable == ShowHideColumnTableID && r.LanguageID == _settingsService.CurrentLanguage.Id).ToList();
        if (columns.Count == 0)
        {
            // On first use for this table and language, four default columns, all shown, are
            // stored so later calls find them; only the name column has IsEnable set to false.
            columns =
            [
                new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 1, Key = "STATIONDETAILS_LABEL_TIMEINSTATION", Value = true, IsEnable = true },
                new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 2, Key = "STATIONDETAILS_LABEL_TIMEOUTSTATION", Value = true, IsEnable = true },
                new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 3, Key = "STATIONDETAILS_LABEL_NAME", Value = true, IsEnable = false },
                new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 4, Key = "STATIONDETAILS_LABEL_PERIODINOUTSTATION", Value = true, IsEnable = true }
            ];
            _showHideColumnService.AddRange(columns);
        }
        foreach (var column in columns)
        {
            // Titles are filled from the current language on every call, whether the columns came
            // from storage or from the defaults.
            column.Title = LocalizationResourceManager.Current[column.Key];
        }
        SettingColumns = columns.ToObservableCollection();
    }

    public override void SetViewFilter()
    {
        base.SetViewFilter();
        // A new filter view is created each time, and the current minutes, station and station
        // list are passed to it as parameters.
        FilterView = new StationDetailsReportFilter();
        FilterParameter =
        [
            new ReportFilterParameter { Key = nameof(NumberOfMinute), ValueFilter = NumberOfMinute },
            new ReportFilterParameter { Key = nameof(SelectedLocationStation), ValueFilter = SelectedLocationStation },
            new ReportFilterParameter { Key = nameof(ListLocationStations), ValueFilter = ListLocationStations }
        ];
    }

    public override void DisplayFilter(List<ReportFilterParameter> obj)
    {
        base.DisplayFilter(obj);
        foreach (var item in obj)
        {
            // Only the minutes and the station are read back; the station list entry passed in
            // SetViewFilter is not applied here.
            if (item.Key == nameof(NumberOfMinute))
            {
                // A null value becomes 0 through Convert.ToInt32.
                NumberOfMinute = Convert.ToInt32(item.ValueFilter);
            }
            // A station value of any other type leaves the selection unchanged.
            if (item.Key == nameof(SelectedLocationStation) && item.ValueFilter is ComboboxModel station)
            {
                SelectedLocationStation = station;
            }
        }
    }
}
