/*
 * Drives a transport report screen. It loads a company's landmark locations into start and end
 * pickers, then asks the report service for trips of the selected vehicle, filtered by date range,
 * endpoints, a km range and an address flag. The rows are shown with per-column totals. The "All"
 * choice (Key -1) is expanded from ListLocations at search time, so a search that runs before the
 * locations load sends an empty ID list. Each search numbers rows from 1, and that OrderNumber is
 * the key the route and image commands use to find a row. Column visibility settings are read, or
 * seeded, per table ID and language, and they also decide which columns the Excel export writes.
 */
using PelleNix.Core.Extension;
using PelleNix.Core.Interfaces;
using PelleNix.Core.Models;
using PelleNix.Core.ViewModels;
using PelleNix.Entities.Constant;
using PelleNix.Localization;
using PelleNix.Utilities;
using PelleNix.Utilities.Logger;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Constant;
using SylaLor.Entities.Constant;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RealmEntity;
using SylaLor.Entities.RealmService;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Entities.ResponseEntity.Report.Base;
using SylaLor.Service.IService;
using Syncfusion.XlsIO;
using System.Collections.ObjectModel;

namespace SylaLor.Core.Features;

public partial class TransportBusinessReportViewModel : ReportGpsViewModelBase
{

    /// <summary>
    /// Supplies the landmark list that fills the start and end location pickers, loaded per company
    /// in GetListLocations.
    /// </summary>
    private readonly IStationLocationService _stationLocationService;
    public override MenuKeyEnums MenuKey { get; set; } = MenuKeyEnums.TransportReport;
    /// <summary>
    /// Table ID used both to filter stored column settings in DisplayColumnHide and to tag the
    /// default rows seeded by AddListSettingDB, so the two must stay equal.
    /// </summary>
    public override int ShowHideColumnTableID { get; set; } = 12;

    /// <summary>
    /// The CommunityToolkit generator turns each of these fields into a public property that raises
    /// change notifications; the code below assigns the generated properties, not the fields.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<TransportBusinessResponse> listDatas;
    /// <summary>
    /// Default distance range sent as MinKm/MaxKm with every search; OnCompanyChanged resets it to
    /// these same 1 and 1000 values.
    /// </summary>
    [ObservableProperty]
    private double minKm = 1;
    [ObservableProperty]
    private double maxKm = 1000;
    [ObservableProperty]
    private bool isCheckAddress = false;
    /// <summary>
    /// Starts on a placeholder "All" entry with Key -1. SearchDataReport reads Key -1 as every
    /// loaded location, not as a real landmark ID.
    /// </summary>
    [ObservableProperty]
    private ComboboxModel selectedLocationStart = new()
    {
        Key = -1,
        Value = LocalizationResourceManager.Current["COMMON_LABEL_ALL"]
    };
    [ObservableProperty]
    private ComboboxModel selectedLocationEnd = new()
    {
        Key = -1,
        Value = LocalizationResourceManager.Current["COMMON_LABEL_ALL"]
    };
    /// <summary>
    /// Plain List, filled in place by GetListLocations, so adding items alone does not notify
    /// bindings. The selected-item assignments that follow the loop are what raise change events.
    /// </summary>
    [ObservableProperty]
    private List<ComboboxModel> listLocations = new();

    public TransportBusinessReportViewModel(ViewModelBaseServices baseServices, IStationLocationService stationLocationService) : base(baseServices)
    {
        _stationLocationService = stationLocationService;
        // The Excel button is enabled only when the permission check for this code passes; it is
        // evaluated once, at construction.
        IsEnableButtonExcell = CheckPermision(152);
    }
    public override void Initialize(NavigationParameters parameters)
    {
        base.Initialize(parameters);
        // Starts the asynchronous location load. The pickers hold the initial "All" placeholder
        // until its callback replaces them.
        GetListLocations();
    }
    /// <summary>
    /// When the company changes, all results, filters and locations from the old company are reset
    /// before locations are reloaded for the new one.
    /// </summary>
    protected override void OnCompanyChanged(int companyID)
    {
        base.OnCompanyChanged(companyID);

        // Clear specific properties related to Transport Business Report
        ListDatas = new ObservableCollection<TransportBusinessResponse>();
        IsCheckAddress = false;
        MinKm = 1;
        MaxKm = 1000;
        SelectedLocationStart = new ComboboxModel
        {
            Key = -1,
            Value = LocalizationResourceManager.Current["COMMON_LABEL_ALL"]
        };
        SelectedLocationEnd = new ComboboxModel
        {
            Key = -1,
            Value = LocalizationResourceManager.Current["COMMON_LABEL_ALL"]
        };

        // A fresh list is needed because GetListLocations only appends; without it the old
        // company's landmarks and a second "All" entry would stay in the picker.
        ListLocations = new List<ComboboxModel>();
        GetListLocations();
    }
    public override void SearchDataReport()
    {
        RunOnBackground(async () =>
        {
            // Key -1 ("All") becomes a comma-joined list of every real location key, for example
            // keys -1, 5, 8 give "5,8". Any other choice sends its single key. An empty
            // ListLocations yields an empty string.
            var startPointIds = (int)SelectedLocationStart.Key == -1 ?
                                    string.Join(',', ListLocations.Where(x => (int)x.Key != -1).Select(x => (int)x.Key))
                                    : SelectedLocationStart.Key.ToString();
            var endPointIds = (int)SelectedLocationEnd.Key == -1 ?
                                    string.Join(',', ListLocations.Where(x => (int)x.Key != -1).Select(x => (int)x.Key))
                                    : SelectedLocationEnd.Key.ToString();

            // Only the single selected vehicle is sent as VehicleIDs, together with the paging,
            // distance range and address flag currently bound on the view.
            var response = await _reportService.GetListTransportBusinessReport
                (
                 new TransportBusinessRequest
                 {
                     CompanyID = CurrentUserGoto.CompanyID,
                     VehicleIDs = VehicleSelect.VehicleId.ToString(),
                     FromDate = FromDate,
                     ToDate = ToDate,
                     FromPositionIds = startPointIds,
                     PageIndex = PageIndex,
                     PageSize = PageSize,
                     ToPositionIds = endPointIds,
                     MinKm = MinKm,
                     MaxKm = MaxKm,
                     ISChecked = IsCheckAddress
                 }
                );

            return response;
        }, (response) =>
        {
            // PageCount is reset first, so an empty or failed response leaves no stale page count.
            PageCount = 0;
            if (response != null && response.data != null && response.data.Count > 0)
            {
                // The numbering is the 1-based position in the response, for example the third row
                // gets OrderNumber 3. The commands below look rows up by this number, so it must
                // stay unique per result set.
                ListDatas = response.data.Select((item, i) =>
                {
                    item.OrderNumber = i + 1;
                    // Flags rows whose plate appears in the session's camera package list, using
                    // the plate-matching rule in ValidateVehicleCamera.
                    item.IsVideoCam = ValidateVehicleCamera(item.VehiclePlate);
                    return item;
                }).ToObservableCollection();
                // The count is divided by a fixed 10, not PageSize; for example 23 rows give
                // Math.Ceiling(2.3) = 3 pages.
                PageCount = (int)Math.Ceiling(ListDatas.Count / (double)10);
                // Totals are recomputed only when rows arrived; on an empty result the previous
                // summary values are left as they were.
                SetSummaryValues();
            }
            else
            {
                ListDatas?.Clear();
            }
        },
        exception =>
        {
            Logger.WriteError(nameof(SearchDataReport), exception);

            ListDatas?.Clear();
            // After the clear, an explicit property notification is raised so bindings on
            // ListDatas re-read it; the empty-result branch above clears without this.
            OnPropertyChanged(nameof(ListDatas));
        }, null, null, true);
    }
    private void GetListLocations()
    {
        RunOnBackground(async () =>
        {
            var locationResponses = await _stationLocationService.GetListLocationStation(CurrentUserGoto.CompanyID);
            return locationResponses;
        },
        (response) =>
        {
            // A null response or null data leaves ListLocations untouched, so the pickers keep
            // whatever they held before.
            if (response != null && response.data != null)
            {
                // The "All" entry is inserted first so it sits at the top of the picker and is
                // what FirstOrDefault selects below.
                ListLocations.Add(new ComboboxModel
                {
                    Key = -1,
                    Value = LocalizationResourceManager.Current["COMMON_LABEL_ALL"]
                });
                foreach (var item in response.data)
                {
                    ListLocations.Add(new ComboboxModel
                    {
                        Key = item.PK_LandmarkID,
                        Value = item.Name,
                    });
                }

                // Both pickers are reset to the "All" entry after every load, discarding any
                // earlier choice.
                SelectedLocationStart = ListLocations.FirstOrDefault();
                SelectedLocationEnd = ListLocations.FirstOrDefault();
            }
        }, null, null, null, false);

    }
    /// <summary>
    /// Returns true only when the camera package list exists and holds an exact plate match. Plates
    /// without "_C" get it appended before comparing, for example "ABC123" is looked up as
    /// "ABC123_C".
    /// </summary>
    bool ValidateVehicleCamera(string vehiclePlate)
    {
        var listPackage = SessionStorage.ListBACameraPackage;
        if (listPackage != null)
        {
            var plate = vehiclePlate.Contains("_C") ? vehiclePlate : vehiclePlate + "_C";
            var vehicleRegistered = listPackage.FirstOrDefault(x => x.VehiclePlate == plate);
            if (vehicleRegistered != null)
            {
                return true;
            }
            return false;
        }
        return false;
    }

    /// <summary>
    /// The generator exposes this as a command whose argument is a row's OrderNumber, which is
    /// matched against ListDatas to pick the trip.
    /// </summary>
    [RelayCommand]
    void PushToViewRoute(int? obj)
    {
        SafeExecute(async () =>
        {
            if (CheckPermision((int)PermissionCPOC.OpenMap))
            {
                var report = ListDatas?.FirstOrDefault(x => x.OrderNumber == obj);
                // The vehicle sent to the route page comes from the report's selected vehicle, not
                // from the row; the row supplies only its start and end times.
                Vehicle vehicleData = new Vehicle
                {
                    VehiclePlate = VehicleSelect.VehiclePlate,
                    PrivateCode = VehicleSelect.PrivateCode,
                    VehicleId = VehicleSelect.VehicleId,
                    IconCode = VehicleSelect.IconCode
                };
                var navParam = new NavigationParameters
                {
                    { "ReportDate", new Tuple<DateTime, DateTime>(report.StartTime, report.EndTime)},
                    { "Vehicle", vehicleData }
                };
                // Opens the route page for exactly the trip's time window, passed as a (start,
                // end) tuple under "ReportDate".
                await _navigationService.NavigateAsync(PageName.RouteReport, navParam, true);
            }
            else
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["STATIONDETAILS_MESSAGE_NO_PERMISSION_ROUTE"]);
        });
    }

    [RelayCommand]

    void PushToViewImage(int? obj)
    {
        SafeExecute(async () =>
        {
            // Image viewing has its own permission, separate from the map permission the route
            // command checks.
            if (CheckPermision((int)PermissionDMS.IMAGE))
            {
                var report = ListDatas?.FirstOrDefault(x => x.OrderNumber == obj);
                var vehicleData = new CameraLookUpVehicleModel
                {
                    VehiclePlate = VehicleSelect.VehiclePlate,
                    PrivateCode = VehicleSelect.PrivateCode,
                    VehicleId = VehicleSelect.VehicleId,
                    Imei = VehicleSelect.Imei
                };

                var navParam = new NavigationParameters
                {
                    { "ReportDate", new Tuple<DateTime, DateTime>(report.StartTime.AddMinutes(-5), report.EndTime.AddMinutes(5)) },
                    { "Vehicle", vehicleData }
                };
                await _navigationService.NavigateAsync(PageName.ListImageVehiclePage, navParam, true);
            }
            else
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["STATIONDETAILS_MESSAGE_NO_PERMISSION_VIDEO"]);
        });
    }

    /// <summary>
    /// Fills the totals footer. Each key here must match a ShowHideColumnKey added in
    /// SetupSummaryColumn for SetSummaryColumnValue to place it.
    /// </summary>
    public override void SetSummaryValues()
    {
        if (ListDatas != null && ListDatas.Any())
        {
            var col = "TRANSPORTBUSSINESS_LABEL_TOTALTIME";
            // Total time is summed without rounding and labelled in minutes.
            var value = $"{ListDatas.Sum(col => col.TotalTime)} {LocalizationResourceManager.Current["COMMON_LABEL_MINUTE"]}";
            SetSummaryColumnValue(col, value);

            var col2 = "TRANSPORTBUSSINESS_LABEL_TOTALKMGPS";
            // Distances are rounded to 2 decimals; the two fuel totals below are rounded to 3.
            var value2 = $"{Math.Round(ListDatas.Sum(col => col.TotalKmGps),2)} km";
            SetSummaryColumnValue(col2, value2);

            var col3 = "TRANSPORTBUSSINESS_LABEL_KMCO";
            var value3 = $"{Math.Round(ListDatas.Sum(col => col.KmOfPulseMechanical), 2)} km";
            SetSummaryColumnValue(col3, value3);

            var col4 = "TRANSPORTBUSSINESS_LABEL_FUELCONSUME";
            var value4 = $"{Math.Round(ListDatas.Sum(col => col.UseFuel), 3)} {LocalizationResourceManager.Current["COMMON_LABEL_LITER"]}";
            SetSummaryColumnValue(col4, value4);

            var col5 = "TRANSPORTBUSSINESS_LABEL_QUOTAFUELCONSUME";
            var value5 = $"{Math.Round(ListDatas.Sum(col => col.Norms), 3)} {LocalizationResourceManager.Current["COMMON_LABEL_LITER"]}";
            SetSummaryColumnValue(col5, value5);
        }
    }
    /// <summary>
    /// Defines the five summary slots in the order they appear. Clearing first keeps repeated setup
    /// calls from duplicating them.
    /// </summary>
    public override void SetupSummaryColumn()
    {
        SummaryColumns.Clear();
        SummaryColumns.Add(new SummaryColumn
        {
            ShowHideColumnKey = "TRANSPORTBUSSINESS_LABEL_TOTALTIME",
            DisplayName = LocalizationResourceManager.Current["TRANSPORTBUSSINESS_LABEL_SUM_TOTALTIME"]
        });

        SummaryColumns.Add(new SummaryColumn
        {
            ShowHideColumnKey = "TRANSPORTBUSSINESS_LABEL_TOTALKMGPS",
            DisplayName = LocalizationResourceManager.Current["TRANSPORTBUSSINESS_LABEL_SUM_TOTALKMGPS"]
        });
        SummaryColumns.Add(new SummaryColumn
        {
            ShowHideColumnKey = "TRANSPORTBUSSINESS_LABEL_KMCO",
            DisplayName = LocalizationResourceManager.Current["TRANSPORTBUSSINESS_LABEL_SUM_KMCO"]
        });

        SummaryColumns.Add(new SummaryColumn
        {
            ShowHideColumnKey = "TRANSPORTBUSSINESS_LABEL_FUELCONSUME",
            DisplayName = LocalizationResourceManager.Current["TRANSPORTBUSSINESS_LABEL_SUM_FUELCONSUME"]
        });

        SummaryColumns.Add(new SummaryColumn
        {
            ShowHideColumnKey = "TRANSPORTBUSSINESS_LABEL_QUOTAFUELCONSUME",
            DisplayName = LocalizationResourceManager.Current["TRANSPORTBUSSINESS_LABEL_SUM_QUOTAFUELCONSUME"]
        });
    }
    /// <summary>
    /// Packs the current filter values into key/value pairs for the filter view. DisplayFilter
    /// reads them back by the same key strings, so a renamed key here must be renamed there too.
    /// </summary>
    public override void SetViewFilter()
    {
        base.SetViewFilter();
        FilterView = new TransportBusinessReportFilter();
        FilterParameter = new List<ReportFilterParameter>
         {
             new ReportFilterParameter { Key = "SelectedLocationStart", ValueFilter = SelectedLocationStart },
             new ReportFilterParameter { Key = "SelectedLocationEnd", ValueFilter = SelectedLocationEnd},
             new ReportFilterParameter { Key = "MinKm", ValueFilter = MinKm },
             new ReportFilterParameter { Key = "MaxKm", ValueFilter = MaxKm },
              new ReportFilterParameter { Key = "IsCheckAddress", ValueFilter = IsCheckAddress },
             new ReportFilterParameter { Key = "ListLocations", ValueFilter = ListLocations }
         };
    }
    /// <summary>
    /// Applies the values returned from the filter view. Keys not listed below, including
    /// "ListLocations", are ignored.
    /// </summary>
    public override void DisplayFilter(List<ReportFilterParameter> obj)
    {
        base.DisplayFilter(obj);

        foreach (var item in obj)
        {
            if (item.Key == "SelectedLocationStart")
            {
                SelectedLocationStart = (ComboboxModel)item.ValueFilter;
            }
            if (item.Key == "SelectedLocationEnd")
            {
                SelectedLocationEnd = (ComboboxModel)item.ValueFilter;
            }
            if (item.Key == "MinKm")
            {
                // The number is round-tripped through ToString and double.Parse, both in the
                // current culture, so it parses back to the same value. A value that is not
                // numeric text would throw here.
                MinKm = double.Parse(item.ValueFilter.ToString());
            }

            if (item.Key == "MaxKm")
            {
                MaxKm = double.Parse(item.ValueFilter.ToString());
            }

            if (item.Key == "IsCheckAddress")
            {
                IsCheckAddress = (bool)item.ValueFilter;
            }
        }
    }
    public override void DisplayColumnHide()
    {
        base.DisplayColumnHide();
        // Stored settings are kept per table ID and per language, so each language has its own set
        // of saved rows.
        var SettingColumnDB = _showHideColumnService.Find(r => r.IDTable == ShowHideColumnTableID && r.LanguageID == _settingsService.CurrentLanguage.Id).ToList();
        if (SettingColumnDB != null && SettingColumnDB.Count > 0)
        {
            foreach (var item in SettingColumnDB)
            {
                // Titles are localized again on every load, so the display text follows the
                // current language even for stored rows.
                item.Title = LocalizationResourceManager.Current[item.Key];
            }
            SettingColumns = SettingColumnDB.ToObservableCollection();
        }
        else
        {
            // With no stored rows for this table and language, the defaults are written and shown
            // instead.
            AddListSettingDB();
        }
    }
    /// <summary>
    /// Seeds the ten default columns with IDs 1 to 10, all visible. The two rows with IsEnable
    /// false, KMCO and QUOTAFUEL, are the same two columns the Excel export writes without checking
    /// their setting.
    /// </summary>
    void AddListSettingDB()
    {
        var list = new List<ShowHideColumnResponse>();
        list.Add(new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 1, Key = "TRANSPORTBUSSINESS_LABEL_STARTADDRESS", Value = true, IsEnable = true });
        list.Add(new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 2, Key = "TRANSPORTBUSSINESS_LABEL_ENDADDRESS", Value = true, IsEnable = true });
        list.Add(new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 3, Key = "TRANSPORTBUSSINESS_LABEL_STARTTIME", Value = true, IsEnable = true });
        list.Add(new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 4, Key = "TRANSPORTBUSSINESS_LABEL_ENDTIME", Value = true, IsEnable = true });
        list.Add(new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 5, Key = "TRANSPORTBUSSINESS_LABEL_TOTALTIME", Value = true, IsEnable = true });
        list.Add(new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 6, Key = "TRANSPORTBUSSINESS_LABEL_TOTALKMGPS", Value = true, IsEnable = true });
        list.Add(new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 7, Key = "TRANSPORTBUSSINESS_LABEL_KMCO", Value = true, IsEnable = false });
        list.Add(new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 8, Key = "TRANSPORTBUSSINESS_LABEL_FUELCONSUME", Value = true, IsEnable = true });
        list.Add(new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 9, Key = "TRANSPORTBUSSINESS_LABEL_QUOTAFUEL", Value = true, IsEnable = false });
        list.Add(new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 10, Key = "TRANSPORTBUSSINESS_LABEL_QUOTAFUELCONSUME", Value = true, IsEnable = true });

        // Rows are persisted before titles are set, so the stored rows are written without titles;
        // DisplayColumnHide fills titles on each later load.
        _showHideColumnService.AddRange(list);
        foreach (var item in list)
        {
            item.Title = LocalizationResourceManager.Current[item.Key];
        }
        SettingColumns = list.ToObservableCollection();

    }
    public override void ExportDataToExcel()
    {
        base.ExportDataToExcel();
        using (new HUDService(""))
        {
            // Exports what the screen currently holds. With no rows the export is skipped and a
            // "no data" message shows for the report's message duration.
            var dataSource = ListDatas;
            if (dataSource != null && dataSource.Count > 0)
            {

                // Whether the success or the error message appears depends on the boolean
                // FillDataToExcell returns.
                if (!FillDataToExcell(dataSource))
                {
                    _displayMessage.ShowMessageError("Lỗi xuất excel", 5);
                }
                else
                {
                    _displayMessage.ShowMessageSuccess("Xuất excel thành công", 5);
                }
            }
            else
            {
                _displayMessage.ShowMessageError("Không có dữ liệu", CountMinutesShowMessageReport);
            }
        }
    }
    /// <summary>
    /// Sheet layout: row 1 is the title, row 2 the date range, row 3 the vehicle, row 4 the
    /// headers, rows 5 and on one trip each, then one totals row. Headers are written first so
    /// columnIndex gives the table width that the title rows merge across.
    /// </summary>
    public override void FillDataTableExcell<TResult>(IList<TResult> data, ref IWorksheet worksheet)
    {
        try
        {
            // The rows are expected to be an ObservableCollection of TransportBusinessResponse,
            // the type SearchDataReport stores in ListDatas.
            var dataSoure = data as ObservableCollection<TransportBusinessResponse>;
            var rowIndex = 4;
            var columnIndex = 1;
            // Fill column title
            worksheet.Range[rowIndex, columnIndex].Text = LocalizationResourceManager.Current["COMMON_REPORT_ROWNUMBER"];

            // Each status is a nullable bool; comparing with true treats a missing setting (null)
            // the same as a hidden column.
            var StartAddressStatus = SettingColumns.FirstOrDefault(x => x.Key == "TRANSPORTBUSSINESS_LABEL_STARTADDRESS")?.Value;
            if (StartAddressStatus == true)
            {
                columnIndex++;
                worksheet.Range[rowIndex, columnIndex].Text = LocalizationResourceManager.Current["TRANSPORTBUSSINESS_LABEL_STARTADDRESS"];
            }

            var EndAddressStatus = SettingColumns.FirstOrDefault(x => x.Key == "TRANSPORTBUSSINESS_LABEL_ENDADDRESS")?.Value;
            if (EndAddressStatus == true)
            {
                columnIndex++;
                worksheet.Range[rowIndex, columnIndex].Text = LocalizationResourceManager.Current["TRANSPORTBUSSINESS_LABEL_ENDADDRESS"];
            }

            var StartTimeStatus = SettingColumns.FirstOrDefault(x => x.Key == "TRANSPORTBUSSINESS_LABEL_STARTTIME")?.Value;
            if (StartTimeStatus == true)
            {
                columnIndex++;
                worksheet.Range[rowIndex, columnIndex].Text = LocalizationResourceManager.Current["TRANSPORTBUSSINESS_LABEL_STARTTIME"];
            }

            var EndTimeStatus = SettingColumns.FirstOrDefault(x => x.Key == "TRANSPORTBUSSINESS_LABEL_ENDTIME")?.Value;
            if (EndTimeStatus == true)
            {
                columnIndex++;
                worksheet.Range[rowIndex, columnIndex].Text = LocalizationResourceManager.Current["TRANSPORTBUSSINESS_LABEL_ENDTIME"];
            }

            var TotalTimeStatus = SettingColumns.FirstOrDefault(x => x.Key == "TRANSPORTBUSSINESS_LABEL_TOTALTIME")?.Value;
            if (TotalTimeStatus == true)
            {
                columnIndex++;
                worksheet.Range[rowIndex, columnIndex].Text = LocalizationResourceManager.Current["TRANSPORTBUSSINESS_LABEL_TOTALTIME"];
            }

            var TotalKmGpsStatus = SettingColumns.FirstOrDefault(x => x.Key == "TRANSPORTBUSSINESS_LABEL_TOTALKMGPS")?.Value;
            if (TotalKmGpsStatus == true)
            {
                columnIndex++;
                worksheet.Range[rowIndex, columnIndex].Text = LocalizationResourceManager.Current["TRANSPORTBUSSINESS_LABEL_TOTALKMGPS"];
            }

            // KMCO is written with no visibility check, so it is always in the sheet; QUOTAFUEL
            // below is handled the same way.
            columnIndex++;
            worksheet.Range[rowIndex, columnIndex].Text = LocalizationResourceManager.Current["TRANSPORTBUSSINESS_LABEL_KMCO"];

            var FuelConsumeStatus = SettingColumns.FirstOrDefault(x => x.Key == "TRANSPORTBUSSINESS_LABEL_FUELCONSUME")?.Value;
            if (FuelConsumeStatus == true)
            {
                columnIndex++;
                worksheet.Range[rowIndex, columnIndex].Text = LocalizationResourceManager.Current["TRANSPORTBUSSINESS_LABEL_FUELCONSUME"];
            }

            columnIndex++;
            worksheet.Range[rowIndex, columnIndex].Text = LocalizationResourceManager.Current["TRANSPORTBUSSINESS_LABEL_QUOTAFUEL"];

            var QuotaFuelConsumeStatus = SettingColumns.FirstOrDefault(x => x.Key == "TRANSPORTBUSSINESS_LABEL_QUOTAFUELCONSUME")?.Value;
            if (QuotaFuelConsumeStatus == true)
            {
                columnIndex++;
                worksheet.Range[rowIndex, columnIndex].Text = LocalizationResourceManager.Current["TRANSPORTBUSSINESS_LABEL_QUOTAFUELCONSUME"];
            }
            // With every optional column visible the header spans 11 columns: the row number, six
            // optional columns, KMCO, fuel, QUOTAFUEL and quota fuel consumption. Hiding both
            // addresses leaves 9.
            worksheet.Range[rowIndex, 1, rowIndex, columnIndex].CellStyle.Font.Bold = true;
            worksheet.Range[rowIndex, 1, rowIndex, columnIndex].CellStyle.ColorIndex = ExcelKnownColors.Sky_blue;


            // Fill report title
            worksheet.Range[1, 1].Text = LocalizationResourceManager.Current["TRANSPORTBUSSINESS_TITLE"];
            worksheet.Range[1, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
            worksheet.Range[1, 1].CellStyle.Font.Bold = true;
            worksheet.Range[1, 1].CellStyle.Font.Size = 16;
            // Merged across the header width, so the title must come after the header pass has
            // fixed columnIndex.
            worksheet.Range[1, 1, 1, columnIndex].Merge();

            // Fill report time
            worksheet.Range[2, 1].Text = $"{LocalizationResourceManager.Current["COMMON_LABEL_FROMDATE"]}: {DateTimeHelper.FormatOnlyDate(FromDate)} {LocalizationResourceManager.Current["COMMON_LABEL_TODATE"]}: {DateTimeHelper.FormatOnlyDate(ToDate)}";
            worksheet.Range[2, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
            worksheet.Range[2, 1, 2, columnIndex].Merge();

            // Fill vehicle
            worksheet.Range[3, 1].Text = $"{LocalizationResourceManager.Current["COMMON_LABEL_VEHICLEPLATE"]}: {VehicleSelect.PrivateCode}";
            worksheet.Range[3, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
            worksheet.Range[3, 1, 3, columnIndex].Merge();

            // Fill data
            for (int i = 0, count = data.Count; i < count; i++)
            {
                rowIndex++;
                columnIndex = 1;
                // Columns are counted from 1 again for each row.
                worksheet.Range[rowIndex, columnIndex].Text = dataSoure[i].OrderNumber.ToString();

                if (StartAddressStatus == true)
                {
                    columnIndex++;
                    worksheet.Range[rowIndex, columnIndex].Text = dataSoure[i].StartAddress.ToString();
                }

                if (EndAddressStatus == true)
                {
                    columnIndex++;
                    worksheet.Range[rowIndex, columnIndex].Text = dataSoure[i].EndAddress.ToString();
                }

                if (StartTimeStatus == true)
                {
                    columnIndex++;
                    worksheet.Range[rowIndex, columnIndex].Text = DateTimeHelper.FormatDateTime(dataSoure[i].StartTime);
                }

                if (EndTimeStatus == true)
                {
                    columnIndex++;
                    worksheet.Range[rowIndex, columnIndex].Text = DateTimeHelper.FormatDateTime(dataSoure[i].EndTime);
                }

                if (TotalTimeStatus == true)
                {
                    columnIndex++;
                    worksheet.Range[rowIndex, columnIndex].Text = dataSoure[i].TotalTime.ToString();
                }

                if (TotalKmGpsStatus == true)
                {
                    columnIndex++;
                    worksheet.Range[rowIndex, columnIndex].Text = Math.Round(dataSoure[i].TotalKmGps, 2).ToString();
                }

                columnIndex++;
                worksheet.Range[rowIndex, columnIndex].Text = Math.Round(dataSoure[i].KmOfPulseMechanical, 2).ToString();

                if (FuelConsumeStatus == true)
                {
                    columnIndex++;
                    worksheet.Range[rowIndex, columnIndex].Text = Math.Round(dataSoure[i].UseFuel, 2).ToString();
                }

                columnIndex++;
                // ConstantNorms fills the QUOTAFUEL column and Norms fills the quota fuel
                // consumption column, matching the header order above.
                worksheet.Range[rowIndex, columnIndex].Text = Math.Round(dataSoure[i].ConstantNorms, 2).ToString();

                if (QuotaFuelConsumeStatus == true)
                {
                    columnIndex++;
                    worksheet.Range[rowIndex, columnIndex].Text = Math.Round(dataSoure[i].Norms, 2).ToString();
                }
            }
            // The border box runs from the header row to the last data row; columnIndex here is
            // the last data row's width, which equals the header width.
            worksheet.Range[4, 1, rowIndex, columnIndex].BorderAround();
            worksheet.Range[4, 1, rowIndex, columnIndex].BorderInside();

            // The totals row goes directly below the table, outside the border, with the
            // start-address label as its caption.
            rowIndex++;
            columnIndex = 1;
            if (StartAddressStatus == true)
            {
                columnIndex++;
                worksheet.Range[rowIndex, columnIndex].Text = LocalizationResourceManager.Current["TRANSPORTBUSSINESS_LABEL_STARTADDRESS"];
            }

            if (EndAddressStatus == true)
            {
                // Columns with no total are still counted so later totals stay under their
                // headers.
                columnIndex++;
            }

            if (StartTimeStatus == true)
            {
                columnIndex++;
            }

            if (EndTimeStatus == true)
            {
                columnIndex++;
            }


            if (TotalTimeStatus == true)
            {
                columnIndex++;
                // Total time is summed as is; the distance and fuel totals below are rounded to 2
                // decimals and shown with the "n" format's group separators, for example 1234.5
                // shows as "1,234.50" in an en-US culture.
                worksheet.Range[rowIndex, columnIndex].Text = dataSoure.Sum(x => x.TotalTime).ToString();
            }

            if (TotalKmGpsStatus == true)
            {
                columnIndex++;
                worksheet.Range[rowIndex, columnIndex].Text = string.Format("{0:n}", Math.Round(dataSoure.Sum(x => x.TotalKmGps), 2));
            }

            
            columnIndex++;
            // Written without a visibility check, matching the always-present KMCO header.
            worksheet.Range[rowIndex, columnIndex].Text = string.Format("{0:n}", Math.Round(dataSoure.Sum(x => x.KmOfPulseMechanical), 2));


            if (FuelConsumeStatus == true)
            {
                columnIndex++;
                worksheet.Range[rowIndex, columnIndex].Text = string.Format("{0:n}", Math.Round(dataSoure.Sum(x => x.UseFuel), 2));
            }

            // Steps over the QUOTAFUEL column, which has no total, so the last total lines up with
            // its header.
            columnIndex++;

            if (QuotaFuelConsumeStatus == true)
            {
                columnIndex++;
                worksheet.Range[rowIndex, columnIndex].Text = string.Format("{0:n}", Math.Round(dataSoure.Sum(x => x.Norms), 2));
            }
        }
        catch (Exception ex)
        {
            // Exceptions are logged under this method's name and not rethrown, so a failure
            // part-way leaves the sheet partly filled.
            Logger.WriteError(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
        }
    }
}
