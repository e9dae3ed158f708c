/*
 * Builds a per-vehicle fuel summary report: it fetches daily rows for one vehicle and date range,
 * shows them with a totals footer, and exports them to an Excel worksheet. Filters come either
 * from the base screen or from a navigation parameter in Initialize, which then triggers a search.
 * SearchDataReport loads the rows into ListDatas, numbers them, computes PageCount and fills the
 * footer through SetSummaryValues, or resets the footer through SetupSummaryColumn when nothing
 * comes back. Column visibility is kept in SettingColumns, loaded from the local Realm store by
 * table id and language, or seeded with defaults on first use. The Excel export reads those same
 * settings, so the header, every data row and the totals row skip exactly the same columns. Row
 * commands open a detail page or a chart page for the chosen row, passing it under the
 * "ReportDetail" key.
 */
using PelleNix.Core.Extension;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Utilities;
using PelleNix.Utilities.Extensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Helper;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RealmEntity;
using SylaLor.Entities.RealmService;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Entities.ResponseEntity.Report.Base;
using Microsoft.Maui.ApplicationModel;
using Syncfusion.XlsIO;
using System.Collections.ObjectModel;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// Đại diện cho ViewModel xử lý báo cáo "Tổng hợp nhiên liệu".
    /// Kế thừa từ ReportGpsViewModelBase để tái sử dụng logic lọc, hiển thị dữ liệu và xuất Excel.
    /// </summary>
    public partial class FuelsSummariesViewModel : ReportGpsViewModelBase
    {
        /// <summary>
        /// The toolkit source generator turns this field into the bindable ListDatas property.
        /// SearchDataReport, OnCompanyChanged, the footer totals, the export and PushToChart all
        /// read from or replace that one collection.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<FuelsSummariesResponse> listDatas;
        /// <summary>
        /// Identifies this report to the base class as the fuel summary menu entry.
        /// </summary>
        public override MenuKeyEnums MenuKey { get; set; } = MenuKeyEnums.HistoryFuelsSummaries;
        /// <summary>
        /// ID dùng để truy xuất cấu hình hiển thị cột trong bảng báo cáo.
        /// </summary>
        public override int ShowHideColumnTableID { get; set; } = 8;

        #region Const/ Destructor
        /// <summary>
        /// Khởi tạo ViewModel cho báo cáo tổng hợp nhiên liệu.
        /// </summary>
        /// <param name="baseServices">Tập hợp các dịch vụ nền được sử dụng trong ViewModel.</param>
        public FuelsSummariesViewModel(ViewModelBaseServices baseServices) : base(baseServices)
        {
            // The Excel button is enabled only when the permission check for this code passes. It
            // is evaluated once, at construction.
            IsEnableButtonExcell = CheckPermision(741);
            // Shows the help button, which is bound to the HelpInfo command at the end of the
            // class.
            IsHelpInfoButtonVisible = true;
        }
        #endregion
        #region Public Method
        /// <summary>
        /// Khởi tạo dữ liệu ban đầu cho trang từ tham số điều hướng.
        /// </summary>
        /// <param name="parameters">Tham số chứa dữ liệu chi tiết báo cáo được truyền từ màn hình khác.</param>
        public override void Initialize(NavigationParameters parameters)
        {
            // The base runs first so its own setup is done before the filters below are
            // overwritten and a search starts.
            base.Initialize(parameters);
            // Without a "ReportDetail" entry the page keeps the base defaults and no search starts
            // here.
            if (parameters != null && parameters.ContainsKey("ReportDetail"))
            {
                // The parameter must be a FuelsSummariesTotalRequest. If it is missing or of
                // another kind, the null check below skips the prefill.
                var ReportDetail = parameters.GetValue<FuelsSummariesTotalRequest>("ReportDetail");
                if (ReportDetail != null)
                {
                    this.FromDate = ReportDetail.FromDate;
                    this.ToDate = ReportDetail.ToDate;
                    // Builds a minimal vehicle from the request. VehicleIDs must parse as a single
                    // long (for example "1024"); any other text makes long.Parse throw. Only id,
                    // plate and private code are set, and these are the only vehicle fields this
                    // class reads later.
                    this.VehicleSelect = new Entities.ResponseEntity.Vehicle() { VehicleId = long.Parse(ReportDetail.VehicleIDs), VehiclePlate = ReportDetail.VehiclePlate, PrivateCode = ReportDetail.PrivateCode };
                    // Starts the search right away with the dates and vehicle set above, so the
                    // page opens already filled.
                    SearchData();
                }
            }
        }
        /// <summary>
        /// Runs when the user switches company.
        /// </summary>
        protected override void OnCompanyChanged(int companyID)
        {
            // The base handles the switch first, then the rows of the old company are dropped so
            // they cannot stay on screen under the new one.
            base.OnCompanyChanged(companyID);
            // Assigning a new collection, rather than clearing the old one, raises the generated
            // property-changed notification for ListDatas.
            ListDatas = new ObservableCollection<FuelsSummariesResponse>();
        }

        /// <summary>
        /// Tìm kiếm dữ liệu báo cáo tổng hợp nhiên liệu dựa trên điều kiện lọc hiện tại.
        /// </summary>
        public override void SearchDataReport()
        {
            // The service call runs in func. Its result goes to onSuccess, which updates the bound
            // properties.
            RunOnBackground(
                func: async () =>
                {
                    // VehicleSelect must be set before searching, because its id is read here. The
                    // company comes from the current user, and paging uses the base PageIndex and
                    // PageSize.
                    var response = await _reportService.GetFuelSummaryReport(new FuelsSummariesRequest
                    {
                        VehicleIDs = VehicleSelect.VehicleId.ToString(),
                        CompanyID = CurrentUserGoto.CompanyID,
                        FromDate = FromDate,
                        ToDate = ToDate,
                        PageIndex = PageIndex,
                        PageSize = PageSize,
                    });

                    // The raw response is handed to onSuccess as-is. Null and empty responses are
                    // handled there.
                    return response;
                },
                onSuccess: response =>
                {
                    // Reset first, so an empty or failed result never keeps the page count of a
                    // previous search.
                    PageCount = 0;
                    // Both a null response and an empty data list take the else branch, which
                    // clears the table and footer.
                    if (response != null && response.data != null && response.data.Count > 0)
                    {
                        // Mutates each returned item in place, giving it a 1-based OrderNumber
                        // from its position. The first row gets 1. PushToChart later finds rows by
                        // this number.
                        this.ListDatas = response.data.Select((item, i) =>
                        {
                            item.OrderNumber = i + 1;
                            return item;
                        }).ToObservableCollection();

                        // Counts pages of ten rows from the rows actually returned. For example,
                        // 23 rows gives ceiling(2.3) = 3 pages and 10 rows gives 1.
                        PageCount = (int)Math.Ceiling(ListDatas.Count / 10d);

                        // Totals are computed only after ListDatas is replaced, because
                        // SetSummaryValues reads it.
                        SetSummaryValues();
                    }
                    else
                    {
                        // Empty collection rather than null, so bindings and later Any/Count
                        // checks still work.
                        ListDatas = new ObservableCollection<FuelsSummariesResponse>();
                        // Rebuilds the footer entries with only key and display name, so totals
                        // from an earlier search are not shown against an empty table.
                        SetupSummaryColumn();
                    }
                });
        }
        /// <summary>
        /// Cập nhật các giá trị tổng hợp hiển thị ở phần tua xuống của bảng báo cáo.
        /// </summary>
        public override void SetSummaryValues()
        {
            // With no rows, nothing is written and the footer keeps whatever SetupSummaryColumn
            // last set.
            if (ListDatas != null && ListDatas.Any())
            {
                // Each total uses the same key that SetupSummaryColumn registers. Rounding differs
                // by field: km to 2 places, consumed liters to 3, first, last, suction and pour
                // liters to 5. Minutes and counts are summed without rounding. Each value is
                // followed by a localized unit.
                SetSummaryColumnValue("FUELSUMMARIES_LABEL_TOTALKMGPS", Math.Round(ListDatas.Sum(x => x.TotalKmGps), 2).ToString() + " km");
                // Minutes are summed as-is and suffixed with the localized minute label, for
                // example "135 " plus that label.
                SetSummaryColumnValue("FUELSUMMARIES_LABEL_MINUTESOFMANCHINEON", ListDatas.Sum(x => x.MinuteOfMachineOn).ToString() + " " + LocalizationResourceManager.Current["COMMON_LABEL_MINUTE"]);
                SetSummaryColumnValue("FUELSUMMARIES_LABEL_MINUTEOFMACHINEONSTOP", ListDatas.Sum(x => x.MinuteOfMachineOnStop).ToString() + " " + LocalizationResourceManager.Current["COMMON_LABEL_MINUTE"]);
                SetSummaryColumnValue("FUELSUMMARIES_LABEL_LITSCONSUMABLE", Math.Round(ListDatas.Sum(x => x.LiterConsumable), 3).ToString() + " " + LocalizationResourceManager.Current["COMMON_LABEL_LITER"]);
                SetSummaryColumnValue("FUELSUMMARIES_LABEL_FIRTLITS", Math.Round(ListDatas.Sum(x => x.FirstLits), 5).ToString() + " " + LocalizationResourceManager.Current["COMMON_LABEL_LITER"]);
                SetSummaryColumnValue("FUELSUMMARIES_LABEL_LASTLITS", Math.Round(ListDatas.Sum(x => x.LastLits), 5).ToString() + " " + LocalizationResourceManager.Current["COMMON_LABEL_LITER"]);
                SetSummaryColumnValue("FUELSUMMARIES_LABEL_LITERSOFSUCTION", Math.Round(ListDatas.Sum(x => x.SuckTotal), 5).ToString() + " " + LocalizationResourceManager.Current["COMMON_LABEL_LITER"]);
                SetSummaryColumnValue("FUELSUMMARIES_LABEL_LITERSOFPOUR", Math.Round(ListDatas.Sum(x => x.PourTotal), 5).ToString() + " " + LocalizationResourceManager.Current["COMMON_LABEL_LITER"]);
                // Event counts carry the localized count label rather than a liter unit.
                SetSummaryColumnValue("FUELSUMMARIES_LABEL_NUMBEROFSUCTION", ListDatas.Sum(x => x.SuckCount).ToString() + " " + LocalizationResourceManager.Current["DETAILVEHICLE_LABEL_COUNT"]);
                SetSummaryColumnValue("FUELSUMMARIES_LABEL_NUMBEROFPOUR", ListDatas.Sum(x => x.PourCount).ToString() + " " + LocalizationResourceManager.Current["DETAILVEHICLE_LABEL_COUNT"]);

                #region Quota Reality
                // Liters per km across all rows. It is computed only when the summed real km norm
                // is positive and total km is positive, otherwise it is 0. For example, 12.5 L
                // over 250 km gives 0.05 L/km, rounded to 5 places.
                var quotaKm = ListDatas.Sum(x => x.RealNormsOfGasonline) > 0 ? (ListDatas.Sum(x => x.TotalKmGps) > 0 ? Math.Round(ListDatas.Sum(x => x.LiterConsumable) / ListDatas.Sum(x => x.TotalKmGps), 5) : 0) : 0;
                // The unit is built from the localized liter label plus a fixed "/km".
                SetSummaryColumnValue("FUELSUMMARIES_LABEL_QUOTAREALITY_KM", quotaKm.ToString() + " " + LocalizationResourceManager.Current["COMMON_LABEL_LITER"] + "/km");
                // Liters per hour of engine-on time: liters × 60 / minutes. It is gated on the
                // summed real machine-on norm and on minutes being positive. For example, 12.5 L
                // over 150 min gives 5 L/h.
                var quotaMachineON = ListDatas.Sum(x => x.RealNormsOfGasMachineOn) > 0 ? (ListDatas.Sum(x => x.MinuteOfMachineOn) > 0 ? (Math.Round(ListDatas.Sum(x => x.LiterConsumable) * 60 / ListDatas.Sum(x => x.MinuteOfMachineOn), 5)) : 0) : 0;
                SetSummaryColumnValue("FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON", quotaMachineON.ToString() + " " + LocalizationResourceManager.Current["COMMON_LABEL_LITER"] + "/h");
                // Same formula, based on engine-on-while-stopped minutes and gated on the
                // RealNormsOfGasonlineMachineOn sum. For example, 3 L over 45 min gives 4 L/h.
                var quotaMachineOnStop = ListDatas.Sum(x => x.RealNormsOfGasonlineMachineOn) > 0 ? (ListDatas.Sum(x => x.MinuteOfMachineOnStop) > 0 ? (Math.Round(ListDatas.Sum(x => x.LiterConsumable) * 60 / ListDatas.Sum(x => x.MinuteOfMachineOnStop), 5)) : 0) : 0;
                SetSummaryColumnValue("FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON_STOP", quotaMachineOnStop.ToString() + " " + LocalizationResourceManager.Current["COMMON_LABEL_LITER"] + "/h");
                #endregion
            }
        }
        /// <summary>
        /// Tạo cấu hình hiển thị các cột tổng hợp sẽ xuất hiện ở phần tóm tắt dưới bảng.
        /// </summary>
        public override void SetupSummaryColumn()
        {
            // Cleared first so repeated calls, such as after each empty search, do not pile up
            // duplicate footer entries.
            SummaryColumns.Clear();
            // Each entry pairs a ShowHideColumnKey, matching a key used in SetSummaryValues and in
            // the column settings, with a localized "_SUM_" display name.
            SummaryColumns.Add(new SummaryColumn()
            {
                ShowHideColumnKey = "FUELSUMMARIES_LABEL_TOTALKMGPS",
                DisplayName = LocalizationResourceManager.Current["FUELSUMMARIES_SUM_TOTALKMGPS"]
            });
            SummaryColumns.Add(new SummaryColumn()
            {
                ShowHideColumnKey = "FUELSUMMARIES_LABEL_MINUTESOFMANCHINEON",
                DisplayName = LocalizationResourceManager.Current["FUELSUMMARIES_SUM_MINUTESOFMANCHINEON"]
            });
            SummaryColumns.Add(new SummaryColumn()
            {
                ShowHideColumnKey = "FUELSUMMARIES_LABEL_MINUTEOFMACHINEONSTOP",
                DisplayName = LocalizationResourceManager.Current["FUELSUMMARIES_SUM_MINUTEOFMACHINEONSTOP"]
            });
            SummaryColumns.Add(new SummaryColumn()
            {
                ShowHideColumnKey = "FUELSUMMARIES_LABEL_LITSCONSUMABLE",
                DisplayName = LocalizationResourceManager.Current["FUELSUMMARIES_SUM_LITSCONSUMABLE"]
            });
            SummaryColumns.Add(new SummaryColumn()
            {
                ShowHideColumnKey = "FUELSUMMARIES_LABEL_FIRTLITS",
                DisplayName = LocalizationResourceManager.Current["FUELSUMMARIES_SUM_FIRTLITS"]
            });
            SummaryColumns.Add(new SummaryColumn()
            {
                ShowHideColumnKey = "FUELSUMMARIES_LABEL_LASTLITS",
                DisplayName = LocalizationResourceManager.Current["FUELSUMMARIES_SUM_LASTLITS"]
            });
            SummaryColumns.Add(new SummaryColumn()
            {
                ShowHideColumnKey = "FUELSUMMARIES_LABEL_LITERSOFSUCTION",
                DisplayName = LocalizationResourceManager.Current["FUELSUMMARIES_SUM_LITERSOFSUCTION"]
            });
            SummaryColumns.Add(new SummaryColumn()
            {
                ShowHideColumnKey = "FUELSUMMARIES_LABEL_LITERSOFPOUR",
                DisplayName = LocalizationResourceManager.Current["FUELSUMMARIES_SUM_LITERSOFPOUR"]
            });
            SummaryColumns.Add(new SummaryColumn()
            {
                ShowHideColumnKey = "FUELSUMMARIES_LABEL_NUMBEROFSUCTION",
                DisplayName = LocalizationResourceManager.Current["FUELSUMMARIES_SUM_NUMBEROFSUCTION"]
            });
            SummaryColumns.Add(new SummaryColumn()
            {
                ShowHideColumnKey = "FUELSUMMARIES_LABEL_NUMBEROFPOUR",
                DisplayName = LocalizationResourceManager.Current["FUELSUMMARIES_SUM_NUMBEROFPOUR"]
            });
            // The three quota entries reuse their LABEL key as the resource for the display name,
            // unlike the entries above.
            SummaryColumns.Add(new SummaryColumn()
            {
                ShowHideColumnKey = "FUELSUMMARIES_LABEL_QUOTAREALITY_KM",
                DisplayName = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_QUOTAREALITY_KM"]
            });
            SummaryColumns.Add(new SummaryColumn()
            {
                ShowHideColumnKey = "FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON",
                DisplayName = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON"]
            });
            SummaryColumns.Add(new SummaryColumn()
            {
                ShowHideColumnKey = "FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON_STOP",
                DisplayName = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON_STOP"]
            });
        }
        /// <summary>
        /// Điều hướng đến màn hình chi tiết báo cáo của một bản ghi được chọn.
        /// </summary>
        /// <param name="obj">Bản ghi báo cáo được chọn.</param>
        [RelayCommand]
        private void PushReportDetail(FuelsSummariesResponse obj)
        {
            // SafeExecute wraps the async navigation, which itself returns no value to the
            // command.
            this.SafeExecute(async () =>
            {
                // Writes the plate of the selected vehicle onto the row object itself before
                // passing it on, so the detail page receives it with the row.
                obj.VehiclePlate = this.VehicleSelect.VehiclePlate;
                // The row goes to the detail page under "ReportDetail", the same key name this
                // class reads in Initialize.
                await _navigationService.NavigateAsync("FuelsSummariesReportDetailPage", new NavigationParameters { { "ReportDetail", obj } });
            });
        }
        #endregion

        /// <summary>
        /// Hiển thị các cột theo cấu hình lưu trong Realm.
        /// </summary>
        public override void DisplayColumnHide()
        {
            // The base runs first, then SettingColumns is replaced below by either the stored rows
            // or the defaults.
            base.DisplayColumnHide();
            // Loads the stored column settings for this report's table id (8) and the current app
            // language. The service is cast to the Realm interface to reach Find with a predicate.
            var fetchedCols = ((IRealmBaseService<ShowHideColumnReportRealm, ShowHideColumnResponse>)_showHideColumnService).Find(r => r.IDTable == ShowHideColumnTableID && r.LanguageID == _settingsService.CurrentLanguage.Id).ToList();
            // An empty result means no settings exist yet for this table and language, so the
            // defaults are written instead.
            if (fetchedCols != null && fetchedCols.Count > 0)
            {
                #region Move to CompanyConfiguration
                // Stored rows get a fresh localized Title from their Key each time, so a language
                // change shows correct titles.
                fetchedCols.Each(c =>
                {
                    c.Title = LocalizationResourceManager.Current[c.Key];
                    // Id 17 is the stop-time quota column in the defaults below. Its visibility is
                    // overridden from company configuration on every load, whatever value was
                    // stored.
                    if (c.Id == 17)
                    {
                        // Value and IsEnable both follow the company flag. When the flag is off
                        // the column is both hidden and not enabled.
                        c.Value = CompanyConfigurationHelper.CalculateRealGasNormsByTimeMaChineOnAndStop;
                        c.IsEnable = CompanyConfigurationHelper.CalculateRealGasNormsByTimeMaChineOnAndStop;
                    }
                });
                #endregion
                // Replacing the collection lets the bound settings list and the export pick up the
                // new state.
                SettingColumns = fetchedCols.ToObservableCollection();
            }
            else
            {
                // Reached on first use for a table and language, and also when the Find returns a
                // list with no items.
                AddListSettingDB();
            }
        }
        /// <summary>
        /// Tạo dữ liệu cấu hình hiển thị cột mặc định cho báo cáo tổng hợp nhiên liệu.
        /// </summary>
        private void AddListSettingDB()
        {
            // Read once, so row 17 gets a consistent Value and IsEnable even if the flag were to
            // change mid-call.
            var checkEnableCConfig = CompanyConfigurationHelper.CalculateRealGasNormsByTimeMaChineOnAndStop;
            // Seventeen defaults, Ids 1 to 17, all tagged with this report's table id.
            // ACTIVITYTIME starts hidden, STARTENDTIME is visible but has IsEnable false, and row
            // 17 follows the company flag. Every other row is visible and enabled.
            List<ShowHideColumnResponse> colsWrite = new List<ShowHideColumnResponse>()
            {
                new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 1, Key = "FUELSUMMARIES_LABEL_FK_DATE", Value = true, IsEnable = true },
                new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 2, Key = "FUELSUMMARIES_LABEL_STARTENDTIME", Value = true, IsEnable = false },
                new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 3, Key = "FUELSUMMARIES_LABEL_TOTALKMGPS", Value = true, IsEnable = true },
                new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 4, Key = "FUELSUMMARIES_LABEL_MINUTESOFMANCHINEON", Value = true, IsEnable = true },
                new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 5, Key = "FUELSUMMARIES_LABEL_ACTIVITYTIME", Value = false, IsEnable = true },
                new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 6, Key = "FUELSUMMARIES_LABEL_MINUTEOFMACHINEONSTOP", Value = true, IsEnable = true },
                new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 7, Key = "FUELSUMMARIES_LABEL_NUMBEROFPOUR", Value = true, IsEnable = true },
                new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 8, Key = "FUELSUMMARIES_LABEL_NUMBEROFSUCTION", Value = true, IsEnable = true },
                new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 9, Key = "FUELSUMMARIES_LABEL_LITERSOFPOUR", Value = true, IsEnable = true },
                new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 10, Key = "FUELSUMMARIES_LABEL_LITERSOFSUCTION", Value = true, IsEnable = true },
                new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 11, Key = "FUELSUMMARIES_LABEL_FIRTLITS", Value = true, IsEnable = true },
                new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 12, Key = "FUELSUMMARIES_LABEL_LASTLITS", Value = true, IsEnable = true },
                new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 13, Key = "FUELSUMMARIES_LABEL_LITSCONSUMABLE", Value = true, IsEnable = true },
                new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 14, Key = "FUELSUMMARIES_LABEL_QUOTAREGULATIONS", Value = true, IsEnable = true },
                new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 15, Key = "FUELSUMMARIES_LABEL_QUOTAREALITY_KM", Value = true, IsEnable = true },
                new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 16, Key = "FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON", Value = true, IsEnable = true },
                new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 17, Key = "FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON_STOP", Value = checkEnableCConfig, IsEnable = checkEnableCConfig },
            };
            ((IRealmBaseService<ShowHideColumnReportRealm, ShowHideColumnResponse>)_showHideColumnService).AddRange(colsWrite);
            // Titles are localized after the rows are handed to AddRange, and only on these
            // in-memory objects that become SettingColumns.
            colsWrite.Each(d => d.Title = LocalizationResourceManager.Current[d.Key]);
            // The defaults become the active settings right away, without a second read from the
            // store.
            SettingColumns = colsWrite.ToObservableCollection();
        }

        /// <summary>
        /// Xuất dữ liệu hiện tại ra file Excel.
        /// </summary>
        public override void ExportDataToExcel()
        {
            // The base export runs first, then this override shows its own result message.
            base.ExportDataToExcel();
            // The progress indicator lives for the whole export and is disposed when the using
            // block ends, including on the early return after a failure.
            using (var hud = new HUDService(string.Empty))
            {
                // A local reference, so the check and the export use the same collection even if
                // ListDatas is replaced meanwhile.
                var exportsData = ListDatas;
                if (exportsData != null && exportsData.Count > 0)
                {
                    // FillDataToExcell, from the base class, reports success as a bool, which
                    // chooses the message below.
                    var issucExpor = FillDataToExcell(exportsData);
                    if (!issucExpor)
                    {
                        // Returns right away so the success message is not also shown.
                        _displayMessage.ShowMessageError("Lỗi xuất excel");
                        return;
                    }
                    _displayMessage.ShowMessageSuccess("Xuất excel thành công");
                }
                else
                {
                    // An empty or null list shows a "no data" error and writes no file.
                    _displayMessage.ShowMessageError("Không có dữ liệu", CountMinutesShowMessageReport);
                }
            }
        }

        /// <summary>
        /// Ghi dữ liệu báo cáo vào worksheet Excel, bao gồm cả tiêu đề và dòng tóm tắt cuối bảng.
        /// </summary>
        /// <typeparam name="TResult">Kiểu dữ liệu dòng được ghi vào Excel.</typeparam>
        /// <param name="data">Danh sách dữ liệu cần ghi.</param>
        /// <param name="worksheet">Worksheet đích trong file Excel.</param>
        public override void FillDataTableExcell<TResult>(IList<TResult> data, ref IWorksheet worksheet)
        {
            // Any exception while writing cells is logged under this method's name and not
            // rethrown.
            try
            {
                // The cast uses "as", so data of any other type gives null here. The headers below
                // are still written, and the first use of tmpListData then throws into the catch.
                var tmpListData = data as ObservableCollection<FuelsSummariesResponse>;
                // Row 4 holds the column headers. Rows 1 to 3 are filled with the title block
                // after the header width is known.
                int startRow = 4;
                // Columns 1 to 4 are always present: row number, date, start time and end time.
                worksheet.Range[startRow, 1].Text = LocalizationResourceManager.Current["COMMON_REPORT_ROWNUMBER"];
                worksheet.Range[startRow, 2].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_FK_DATE"];
                worksheet.Range[startRow, 3].Text = LocalizationResourceManager.Current["FUELSUMMARIES_DETAIL_LABEL_STARTTIME"];
                worksheet.Range[startRow, 4].Text = LocalizationResourceManager.Current["FUELSUMMARIES_DETAIL_LABEL_ENDTIME"];
                // Optional columns are appended from column 5 in a fixed order, each only if
                // SettingColumns has that key with Value true. For example, with only TOTALKMGPS
                // and LITSCONSUMABLE on, they land in columns 5 and 6, and currentColumn ends at
                // 6.
                int currentColumn = 4;
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_TOTALKMGPS" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_TOTALKMGPS"]; }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_MINUTESOFMANCHINEON" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_MINUTESOFMANCHINEON"]; }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_ACTIVITYTIME" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_ACTIVITYTIME"]; }
                // The header for this column uses the FUELSUMMARIES_SUM_ resource rather than the
                // LABEL one used by the other headers.
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_MINUTEOFMACHINEONSTOP" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_SUM_MINUTEOFMACHINEONSTOP"]; }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_NUMBEROFPOUR" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_NUMBEROFPOUR"]; }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_NUMBEROFSUCTION" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_NUMBEROFSUCTION"]; }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_LITERSOFPOUR" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_LITERSOFPOUR"]; }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_LITERSOFSUCTION" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_LITERSOFSUCTION"]; }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_FIRTLITS" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_FIRTLITS"]; }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_LASTLITS" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_LASTLITS"]; }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_LITSCONSUMABLE" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_LITSCONSUMABLE"]; }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_QUOTAREGULATIONS" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_QUOTAREGULATIONS"]; }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_QUOTAREALITY_KM" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_QUOTAREALITY_KM"]; }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON"]; }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON_STOP" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON_STOP"]; }

                // currentColumn now marks the last header column, so bold and the sky-blue fill
                // cover exactly the written headers.
                worksheet.Range[startRow, 1, startRow, currentColumn].CellStyle.Font.Bold = true;
                worksheet.Range[startRow, 1, startRow, currentColumn].CellStyle.ColorIndex = ExcelKnownColors.Sky_blue;
                #region Title
                // The title block is written after the header loop because its merges need the
                // final currentColumn as their width.
                worksheet.Range[1, 1].Text = LocalizationResourceManager.Current["FUELSUMMARIES_TITLE"];
                worksheet.Range[1, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                worksheet.Range[1, 1].CellStyle.Font.Bold = true;
                worksheet.Range[1, 1].CellStyle.Font.Size = 16;
                // Merging row 1 across all used columns centers the title over the whole table.
                worksheet.Range[1, 1, 1, currentColumn].Merge();
                // The date range appears only as dates, without times, in one merged row.
                worksheet.Range[2, 1].Text = LocalizationResourceManager.Current["COMMON_LABEL_FROMDATE"] + ": " + DateTimeHelper.FormatOnlyDate(FromDate) + " " + LocalizationResourceManager.Current["COMMON_LABEL_TODATE"] + ": " + DateTimeHelper.FormatOnlyDate(ToDate);
                worksheet.Range[2, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                worksheet.Range[2, 1, 2, currentColumn].Merge();
                // Shows the private code of the selected vehicle beside the plate label, so
                // VehicleSelect must be set.
                worksheet.Range[3, 1].Text = LocalizationResourceManager.Current["COMMON_LABEL_VEHICLEPLATE"] + ": " + VehicleSelect.PrivateCode;
                worksheet.Range[3, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                worksheet.Range[3, 1, 3, currentColumn].Merge();
                #endregion
                // Throws into the catch when the earlier cast gave null.
                int totalDataCount = tmpListData.Count;

                // One sheet row per item, in list order, right under the header.
                for (int i = 0; i < totalDataCount; i++)
                {
                    // Incremented before writing, so the first data row is 5. After the loop
                    // startRow is the last data row, or still 4 when there are no items.
                    startRow++;
                    // Create Row
                    worksheet.Range[startRow, 1].Text = tmpListData[i].RowNumber.ToString();
                    // Date and start/end times use the shared DateTimeHelper formatting. The
                    // second argument passed to FormatTime is true.
                    worksheet.Range[startRow, 2].Text = DateTimeHelper.FormatOnlyDate(tmpListData[i].Date);
                    worksheet.Range[startRow, 3].Text = DateTimeHelper.FormatTime(tmpListData[i].StartTime, true);
                    worksheet.Range[startRow, 4].Text = DateTimeHelper.FormatTime(tmpListData[i].EndTime, true);
                    // Reset for every row so each row walks the same optional columns in the same
                    // order as the header, and values stay under the right titles.
                    currentColumn = 4;
                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_TOTALKMGPS" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = tmpListData[i].TotalKmGps.ToString(); }
                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_MINUTESOFMANCHINEON" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = tmpListData[i].MinuteOfMachineOn.ToString(); }
                    // Activity time is exported per row, but its cell in the totals row is left
                    // empty.
                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_ACTIVITYTIME" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = tmpListData[i].ActivityTime.ToString(); }
                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_MINUTEOFMACHINEONSTOP" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = tmpListData[i].MinuteOfMachineOnStop.ToString(); }
                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_NUMBEROFPOUR" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = tmpListData[i].PourCount.ToString(); }
                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_NUMBEROFSUCTION" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = tmpListData[i].SuckCount.ToString(); }
                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_LITERSOFPOUR" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = tmpListData[i].PourTotal.ToString(); }
                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_LITERSOFSUCTION" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = tmpListData[i].SuckTotal.ToString(); }
                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_FIRTLITS" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = tmpListData[i].FirstLits.ToString(); }
                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_LASTLITS" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = tmpListData[i].LastLits.ToString(); }
                    // The "0.#####" format keeps up to five decimals and drops trailing zeros. For
                    // example, 12.50 becomes "12.5" and 3.0 becomes "3".
                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_LITSCONSUMABLE" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = string.Format("{0:0.#####}", tmpListData[i].LiterConsumable); }
                    // The regulated norm is shown per row only. The totals row skips its cell.
                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_QUOTAREGULATIONS" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = tmpListData[i].NormsOfGasonline.ToString(); }
                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_QUOTAREALITY_KM" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = (tmpListData[i].RealNormsOfGasonline).ToString(); }
                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = (tmpListData[i].RealNormsOfGasMachineOn).ToString(); }
                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON_STOP" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = (tmpListData[i].RealNormsOfGasonlineMachineOn).ToString(); }
                }
                // Borders cover the header row through the last data row. The totals row below is
                // left outside the border.
                worksheet.Range[4, 1, startRow, currentColumn].BorderAround();
                worksheet.Range[4, 1, startRow, currentColumn].BorderInside();
                #region Summary
                // The totals row goes directly below the last data row, or at row 5 when there are
                // no items.
                startRow++;
                // Restarting at column 4 and walking the same checks keeps each total under its
                // header. Columns 1 to 4 stay empty on this row.
                currentColumn = 4;
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_TOTALKMGPS" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = string.Format("{0:0.#####}", tmpListData.Sum(x => x.TotalKmGps)); }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_MINUTESOFMANCHINEON" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = tmpListData.Sum(x => x.MinuteOfMachineOn).ToString(); }
                // Advances the column without writing, since activity time has no total, so the
                // later totals stay aligned.
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_ACTIVITYTIME" && c.Value == true)) { currentColumn++; }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_MINUTEOFMACHINEONSTOP" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = tmpListData.Sum(x => x.MinuteOfMachineOnStop).ToString(); }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_NUMBEROFPOUR" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = tmpListData.Sum(x => x.PourCount).ToString(); }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_NUMBEROFSUCTION" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = tmpListData.Sum(x => x.SuckCount).ToString(); }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_LITERSOFPOUR" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = string.Format("{0:0.#####}", tmpListData.Sum(x => x.PourTotal)); }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_LITERSOFSUCTION" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = string.Format("{0:0.#####}", tmpListData.Sum(x => x.SuckTotal)); }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_FIRTLITS" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = string.Format("{0:0.#####}", tmpListData.Sum(x => x.FirstLits)); }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_LASTLITS" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = string.Format("{0:0.#####}", tmpListData.Sum(x => x.LastLits)); }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_LITSCONSUMABLE" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = string.Format("{0:0.#####}", tmpListData.Sum(x => x.LiterConsumable)); }
                // Skips the regulated-norm cell for the same alignment reason.
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_QUOTAREGULATIONS" && c.Value == true)) { currentColumn++; }
                // Liters per km over all rows, rounded to 3 places here while the on-screen footer
                // uses 5. It is gated on a positive summed RealNormsOfGasonline and positive km,
                // otherwise it is 0. For example, 12.5 L over 250 km is written as "0.05".
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_QUOTAREALITY_KM" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = string.Format("{0:0.#####}", (tmpListData.Sum(x => x.RealNormsOfGasonline) > 0 ? (tmpListData.Sum(x => x.TotalKmGps) > 0 ? Math.Round(tmpListData.Sum(x => x.LiterConsumable) / tmpListData.Sum(x => x.TotalKmGps), 3) : 0) : 0)); }
                // Liters × 60 / engine-on minutes, rounded to 3 places. For example, 12.5 L over
                // 150 min is written as "5".
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = string.Format("{0:0.#####}", (tmpListData.Sum(x => x.RealNormsOfGasMachineOn) > 0 ? (tmpListData.Sum(x => x.MinuteOfMachineOn) > 0 ? Math.Round(tmpListData.Sum(x => x.LiterConsumable) * 60 / tmpListData.Sum(x => x.MinuteOfMachineOn), 3) : 0) : 0)); }
                // Liters × 60 / engine-on-while-stopped minutes, rounded to 5 places. It is gated
                // on a positive summed RealNormsOfGasonlineMachineOn and positive stopped minutes.
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON_STOP" && c.Value == true)) { currentColumn++; worksheet.Range[startRow, currentColumn].Text = string.Format("{0:0.#####}", (tmpListData.Sum(x => x.RealNormsOfGasonlineMachineOn) > 0 ? (tmpListData.Sum(x => x.MinuteOfMachineOnStop) > 0 ? Math.Round(tmpListData.Sum(x => x.LiterConsumable) * 60 / tmpListData.Sum(x => x.MinuteOfMachineOnStop), 5) : 0) : 0)); }
                #endregion
            }
            catch (Exception ex) { PelleNix.Utilities.Logger.Logger.WriteError(System.Reflection.MethodBase.GetCurrentMethod().Name, ex); }
        }

        /// <summary>
        /// The generated PushToChartCommand takes the row's OrderNumber, which SearchDataReport
        /// assigned as a 1-based position within the current ListDatas.
        /// </summary>
        [RelayCommand]
        private void PushToChart(int? OrderNumber)
        {
            // The lookup and navigation run inside SafeExecute.
            this.SafeExecute(async () =>
            {
                // Looks up the row by its OrderNumber. The number must belong to a row in the
                // current list, because the lines below write to the result without a null check.
                var item = this.ListDatas.Where(x => x.OrderNumber == OrderNumber).FirstOrDefault();

                // Plate, private code and vehicle id of the selected vehicle are copied onto the
                // row so the chart page gets them together with the row's own data.
                item.VehiclePlate = this.VehicleSelect.VehiclePlate;
                item.PrivateCode = this.VehicleSelect.PrivateCode;
                item.FK_VehicleID = this.VehicleSelect.VehicleId;

                // Navigates to the chart page wrapped in a NavigationPage, passing the row under
                // "ReportDetail" and true as the third argument.
                await _navigationService.NavigateAsync("NavigationPage/FuelChartReportPage", new NavigationParameters { { "ReportDetail", item } }, true);
            });
        }

        /// <summary>
        /// Hiển thị thông tin hướng dẫn của báo cáo.
        /// </summary>
        [RelayCommand]
        private void HelpInfo()
        {
            // The dialog call runs inside SafeExecute.
            this.SafeExecute(async () =>
            {
                // The dialog uses the app name as its title and the localized help text for this
                // report as its body.
                await _dialogpopup.ShowMessageDialogAsync(AppInfo.Current.Name, LocalizationResourceManager.Current["FUELSUMMARIESTOTAL_MESSAGE_HELP"]);

            });
        }
    }
}
