/*
 * Drives a report screen that fetches one vehicle's fuel, distance and machine-time figures for a
 * date range, shows them with a totals strip, lets the user toggle columns, opens detail pages and
 * exports the visible columns to an Excel sheet. SearchDataReport fills ListDatas. When rows
 * arrive, SetSummaryValues writes totals into the columns that SetupSummaryColumn builds; when
 * none arrive, those columns are rebuilt blank. Column visibility lives in SettingColumns, which
 * DisplayColumnHide loads from stored settings or AddListSettingDB seeds on first use. The Excel
 * writer and GetExcelColumnIndex depend on one fixed column order, and the header, data and totals
 * rows stay aligned only while those orders match.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Syncfusion.XlsIO;
using PelleNix.Core;
using PelleNix.Core.Extension;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Service;
using PelleNix.Utilities;
using PelleNix.Utilities.Logger;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Helper;
using SylaLor.Entities.RealmEntity;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Entities.ResponseEntity.Report.Base;

namespace SylaLor.Core.Features
{
    public partial class FuelSummariesTotalViewModel : ReportGpsViewModelBase
    {
        /// <summary>
        /// Selects which stored show/hide settings belong to this report. DisplayColumnHide filters
        /// on it and AddListSettingDB stamps it on every seeded row, so changing it leaves settings
        /// saved under the old value unused.
        /// </summary>
        public override int ShowHideColumnTableID { get; set; } = 9;
        /// <summary>
        /// Holds the rows of the current result. The toolkit generates the ListDatas property from
        /// this field, and the code here always assigns through ListDatas so change notification
        /// fires. The collection is replaced rather than cleared on each search or company change.
        /// </summary>
        [ObservableProperty] private ObservableCollection<FuelsSummariesTotalResponse> listDatas;

        public override Entities.Enums.MenuKeyEnums MenuKey { get; set; } = Entities.Enums.MenuKeyEnums.MENU_FUELSUMMARIES_TOTAL;

        public FuelSummariesTotalViewModel(ViewModelBaseServices baseServices) : base(baseServices)
        {
            // The Excel button is enabled only when CheckPermision reports true for permission
            // 791.
            IsEnableButtonExcell = CheckPermision(791);
            IsHelpInfoButtonVisible = true;
        }

        protected override void OnCompanyChanged(int companyID)
        {
            base.OnCompanyChanged(companyID);
            // Switching company discards the previous company's rows by assigning a fresh empty
            // collection after the base handler runs; summary values are not recomputed here.
            ListDatas = new ObservableCollection<FuelsSummariesTotalResponse>();
        }

        /// <summary>
        /// Fills the summary strip built by SetupSummaryColumn, matching each value to its column
        /// by the show/hide key. Nothing is written when the list is null or empty, so callers must
        /// rebuild the columns themselves, as SearchDataReport does in its empty branch.
        /// </summary>
        public override void SetSummaryValues()
        {
            if (ListDatas != null && ListDatas.Any())
            {
                // Kilometres are summed across rows and rounded to 3 places: rows of 12.3456 and
                // 7.1 km sum to 19.4456 and show as "19.446 km".
                SetSummaryColumnValue("FUELSUMMARIES_LABEL_TOTALKMGPS", Math.Round(ListDatas.Sum(s => s.SumTotalKmGps), 3) + " km");
                // Minute and count totals are summed without rounding and followed by a localized
                // unit word.
                SetSummaryColumnValue("FUELSUMMARIES_LABEL_MINUTESOFMANCHINEON", ListDatas.Sum(s => s.SumMinuteOfMachineOn) + " " + LocalizationResourceManager.Current["COMMON_LABEL_MINUTE"]);
                SetSummaryColumnValue("FUELSUMMARIES_LABEL_MINUTEOFMACHINEONSTOP", ListDatas.Sum(s => s.SumMinuteOfMachineOnStop) + " " + LocalizationResourceManager.Current["COMMON_LABEL_MINUTE"]);
                // Consumed litres round to 3 places, while the first, last, suction and pour litre
                // totals below round to 5.
                SetSummaryColumnValue("FUELSUMMARIES_LABEL_LITSCONSUMABLE", Math.Round(ListDatas.Sum(s => s.SumLiterConsumable), 3) + " " + LocalizationResourceManager.Current["COMMON_LABEL_LITER"]);
                SetSummaryColumnValue("FUELSUMMARIES_LABEL_FIRTLITS", Math.Round(ListDatas.Sum(s => s.SumFirstLits), 5) + " " + LocalizationResourceManager.Current["COMMON_LABEL_LITER"]);
                SetSummaryColumnValue("FUELSUMMARIES_LABEL_LASTLITS", Math.Round(ListDatas.Sum(s => s.SumLastLits), 5) + " " + LocalizationResourceManager.Current["COMMON_LABEL_LITER"]);
                SetSummaryColumnValue("FUELSUMMARIES_LABEL_LITERSOFSUCTION", Math.Round(ListDatas.Sum(s => s.SumSuckTotal), 5) + " " + LocalizationResourceManager.Current["COMMON_LABEL_LITER"]);
                SetSummaryColumnValue("FUELSUMMARIES_LABEL_LITERSOFPOUR", Math.Round(ListDatas.Sum(s => s.SumPourTotal), 5) + " " + LocalizationResourceManager.Current["COMMON_LABEL_LITER"]);
                SetSummaryColumnValue("FUELSUMMARIES_LABEL_NUMBEROFSUCTION", ListDatas.Sum(s => s.SumSuckCount) + " " + LocalizationResourceManager.Current["DETAILVEHICLE_LABEL_COUNT"]);
                SetSummaryColumnValue("FUELSUMMARIES_LABEL_NUMBEROFPOUR", ListDatas.Sum(s => s.SumPourCount) + " " + LocalizationResourceManager.Current["DETAILVEHICLE_LABEL_COUNT"]);
                // The three real-norm rates are not summed. Each is read from the first row only
                // and rounded to 5 places, with 0 shown if that row is null. The unit is litres
                // per km here and litres per hour for the two machine-on rates.
                SetSummaryColumnValue("FUELSUMMARIES_LABEL_QUOTAREALITY_KM", (ListDatas.FirstOrDefault() != null ? Math.Round(ListDatas.FirstOrDefault().SumRealNormsOfGasonline, 5) : 0) + " " + LocalizationResourceManager.Current["COMMON_LABEL_LITER"] + "/km");
                SetSummaryColumnValue("FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON", (ListDatas.FirstOrDefault() != null ? Math.Round(ListDatas.FirstOrDefault().SumRealNormsOfGasMachineOn, 5) : 0) + " " + LocalizationResourceManager.Current["COMMON_LABEL_LITER"] + "/h");
                SetSummaryColumnValue("FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON_STOP", (ListDatas.FirstOrDefault() != null ? Math.Round(ListDatas.FirstOrDefault().SumRealNormsOfGasonlineMachineOn, 5) : 0) + " " + LocalizationResourceManager.Current["COMMON_LABEL_LITER"] + "/h");
            }
        }

        /// <summary>
        /// Rebuilds the summary strip from scratch with 13 empty columns in a fixed display order.
        /// Each ShowHideColumnKey must equal the key passed to SetSummaryColumnValue in
        /// SetSummaryValues. The first ten columns take their captions from FUELSUMMARIES_SUM_
        /// resources, and the last three reuse their LABEL keys as captions.
        /// </summary>
        public override void SetupSummaryColumn()
        {
            // Clearing first keeps repeated calls, such as one per empty search, from stacking
            // duplicate columns.
            SummaryColumns.Clear();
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
        /// Opens the per-row detail page for the tapped row, handing the row over under the
        /// "ReportDetail" parameter key.
        /// </summary>
        [RelayCommand]
        private void PushReportDetail(FuelsSummariesTotalResponse obj)
        {
            SafeExecute(async () =>
            {
                // The row's own plate is overwritten with the currently selected vehicle's plate
                // before navigation.
                obj.VehiclePlate = VehicleSelect.VehiclePlate;
                // Navigation is unanimated. DetailRedirect uses the same "ReportDetail" key, but
                // it passes a request object there instead of a row.
                await _navigationService.NavigateAsync("FuelsSummariesTotalDetailPage", new NavigationParameters { { "ReportDetail", obj } }, animated: false);
            });
        }

        /// <summary>
        /// Loads the column toggles shown to the user. Stored settings are matched on both this
        /// report's table ID and the current language, so each language keeps its own set. When
        /// none are found, defaults are seeded and saved.
        /// </summary>
        public override void DisplayColumnHide()
        {
            base.DisplayColumnHide();
            // ToList materializes the query, so the titles and flags set in the loop apply to one
            // concrete list before it is wrapped for binding.
            var hideShowColumns = _showHideColumnService.Find(r => r.IDTable == ShowHideColumnTableID && r.LanguageID == _settingsService.CurrentLanguage.Id).ToList();
            if (hideShowColumns != null && hideShowColumns.Count > 0)
            {
                // Read once before the loop; it decides whether the machine-on-stop rate column
                // may be shown.
                var isCalculateRealGasNormByTimeSetting = CompanyConfigurationHelper.CalculateRealGasNormsByTimeMaChineOnAndStop;
                foreach (var item in hideShowColumns)
                {
                    // Titles are re-resolved from the resource key on each load rather than taken
                    // from storage, so they follow current resources.
                    item.Title = LocalizationResourceManager.Current[item.Key];
                    // Setting 16 is the machine-on-stop rate column, and any stored choice for it
                    // is replaced on every load. It is shown and toggleable when the company
                    // setting is on, and hidden and locked when it is off.
                    if (item.Id == 16)
                    {
                        item.Value = isCalculateRealGasNormByTimeSetting;
                        item.IsEnable = isCalculateRealGasNormByTimeSetting;
                    }
                }
                // Only the filtered, retitled list is exposed; SettingColumns is what the Excel
                // export consults for every column.
                SettingColumns = hideShowColumns.ToObservableCollection();
            }
            else
            {
                // No stored rows exist for this table and language, so the defaults are seeded.
                AddListSettingDB();
            }
        }

        /// <summary>
        /// Seeds and persists the 16 default toggles for this report. Id 1, the date column, is
        /// shown but locked. Id 11, activity time, starts hidden. Id 16 follows the company setting
        /// for both visibility and toggleability. The rest start shown and toggleable.
        /// </summary>
        private void AddListSettingDB()
        {
            var isCalculateRealGasNormByTimeSetting = CompanyConfigurationHelper.CalculateRealGasNormsByTimeMaChineOnAndStop;
            List<ShowHideColumnResponse> listDatas = new List<ShowHideColumnResponse>();
            listDatas.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 1, Key = "FUELSUMMARIESTOTAL_LABEL_DATE", Value = true, IsEnable = false });
            listDatas.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 2, Key = "FUELSUMMARIES_LABEL_FIRTLITS", Value = true, IsEnable = true });
            listDatas.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 3, Key = "FUELSUMMARIES_LABEL_LITERSOFPOUR", Value = true, IsEnable = true });
            listDatas.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 4, Key = "FUELSUMMARIES_LABEL_LITERSOFSUCTION", Value = true, IsEnable = true });
            listDatas.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 5, Key = "FUELSUMMARIES_LABEL_LASTLITS", Value = true, IsEnable = true });
            listDatas.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 6, Key = "FUELSUMMARIES_LABEL_NUMBEROFPOUR", Value = true, IsEnable = true });
            listDatas.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 7, Key = "FUELSUMMARIES_LABEL_NUMBEROFSUCTION", Value = true, IsEnable = true });
            listDatas.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 8, Key = "FUELSUMMARIES_LABEL_LITSCONSUMABLE", Value = true, IsEnable = true });
            listDatas.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 9, Key = "FUELSUMMARIES_LABEL_TOTALKMGPS", Value = true, IsEnable = true });
            listDatas.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 10, Key = "FUELSUMMARIES_LABEL_MINUTESOFMANCHINEON", Value = true, IsEnable = true });
            listDatas.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 11, Key = "FUELSUMMARIES_LABEL_ACTIVITYTIME", Value = false, IsEnable = true });
            listDatas.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 12, Key = "FUELSUMMARIES_LABEL_MINUTEOFMACHINEONSTOP", Value = true, IsEnable = true });
            listDatas.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 13, Key = "FUELSUMMARIES_LABEL_QUOTAREGULATIONS", Value = true, IsEnable = true });
            listDatas.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 14, Key = "FUELSUMMARIES_LABEL_QUOTAREALITY_KM", Value = true, IsEnable = true });
            listDatas.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 15, Key = "FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON", Value = true, IsEnable = true });
            // Mirrors the override that DisplayColumnHide applies to stored row 16, so the first
            // use and later loads agree.
            listDatas.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 16, Key = "FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON_STOP", Value = isCalculateRealGasNormByTimeSetting, IsEnable = isCalculateRealGasNormByTimeSetting });
            // Rows are saved before their titles are assigned; DisplayColumnHide re-resolves
            // titles on later loads in any case.
            _showHideColumnService.AddRange(listDatas);
            foreach (var ModelItem in listDatas)
            {
                // Titles come from each row's key so the toggles display localized names.
                ModelItem.Title = LocalizationResourceManager.Current[ModelItem.Key];
            }
            SettingColumns = listDatas.ToObservableCollection();
        }

        /// <summary>
        /// Fetches the report for the selected vehicle, date range and page on a background task.
        /// The second delegate then receives the first delegate's result and updates the screen.
        /// </summary>
        public override void SearchDataReport()
        {
            RunOnBackground(async () =>
            {
                // Only one vehicle is queried: its ID goes as a string in VehicleIDs, together
                // with its plate and private code.
                return await _reportService.GetFuelSummaryTotalReport(new FuelsSummariesTotalRequest
                {
                    VehicleIDs = VehicleSelect.VehicleId.ToString(),
                    CompanyID = CurrentUserGoto.CompanyID,
                    FromDate = FromDate,
                    ToDate = ToDate,
                    PageIndex = PageIndex,
                    PageSize = PageSize,
                    PrivateCode = VehicleSelect.PrivateCode,
                    VehiclePlate = VehicleSelect.VehiclePlate
                });
            }, (response) =>
            {
                // PageCount is reset before the branch, so an empty or missing response leaves
                // zero pages.
                PageCount = 0;
                // A null response, null data or zero rows all take the empty branch.
                if (response != null && response.data != null && response.data.Count > 0)
                {
                    // Each row gets a 1-based OrderNumber from its position in the response; the
                    // Excel row-number column prints this value.
                    ListDatas = response.data.Select((item, i) =>
                    {
                        item.OrderNumber = (i + 1);
                        return item;
                    }).ToObservableCollection();
                    // Uses a fixed 10 rows per page: 23 rows give Ceiling(2.3) = 3 pages, and 20
                    // rows give 2.
                    PageCount = (int)Math.Ceiling((double)ListDatas.Count / 10);
                    // Totals are computed only after ListDatas holds the new rows, because
                    // SetSummaryValues reads that property.
                    SetSummaryValues();
                }
                else
                {
                    // Empty results still replace the list, so rows from an earlier search
                    // disappear.
                    ListDatas = new ObservableCollection<FuelsSummariesTotalResponse>();
                    // Rebuilding the summary columns leaves them with only keys and captions,
                    // since SetSummaryValues would write nothing for an empty list.
                    SetupSummaryColumn();
                }
            });
        }

        /// <summary>
        /// Opens the report page behind a navigation page. The request it passes carries only the
        /// vehicle and date range; company and paging stay unset, unlike the request
        /// SearchDataReport builds.
        /// </summary>
        [RelayCommand]
        private void DetailRedirect()
        {
            SafeExecute(async () =>
            {
                var reportRequest = new FuelsSummariesTotalRequest
                {
                    VehicleIDs = VehicleSelect.VehicleId.ToString(),
                    VehiclePlate = VehicleSelect.VehiclePlate,
                    FromDate = FromDate,
                    ToDate = ToDate,
                    PrivateCode = VehicleSelect.PrivateCode,
                };
                NavigationParameters navigationParameters = new NavigationParameters
                {
                    { "ReportDetail", reportRequest }
                };
                await _navigationService.NavigateAsync("NavigationPage/FuelsSummariesReportPage", navigationParameters);
            });
        }

        /// <summary>
        /// Exports the current rows to Excel after the base export step. ListDatas is read into a
        /// local once, so the null check, the count check and the export all use one collection
        /// reference.
        /// </summary>
        public override void ExportDataToExcel()
        {
            // The base step runs before the rows are checked, so it happens even when there is
            // nothing to export.
            base.ExportDataToExcel();
            // The HUDService instance lives for the whole export and is disposed when the using
            // block ends, on every message path.
            using (new HUDService())
            {
                var listdata = ListDatas;
                if (listdata != null && listdata.Count > 0)
                {
                    // FillDataToExcell reports its outcome as a bool, and each outcome shows its
                    // own message.
                    if (!FillDataToExcell(listdata))
                    {
                        _displayMessage.ShowMessageError("Lỗi xuất excel");
                    }
                    else
                    {
                        _displayMessage.ShowMessageSuccess("Xuất excel thành công");
                    }
                }
                else
                {
                    // With no rows, nothing is exported and an error message is shown, with
                    // CountMinutesShowMessageReport passed as its second argument.
                    _displayMessage.ShowMessageError("Không có dữ liệu", CountMinutesShowMessageReport);
                }
            }
        }

        /// <summary>
        /// Writes the sheet layout: row 1 holds the title, row 2 the date range, row 3 the vehicle
        /// code and row 4 the headers, with data from row 5 followed by a totals row. Only columns
        /// switched on in SettingColumns are written, always in one fixed order, so positions shift
        /// left when earlier columns are hidden. Any exception is logged and swallowed, leaving
        /// whatever was already written.
        /// </summary>
        public override void FillDataTableExcell<TResult>(IList<TResult> data, ref IWorksheet worksheet)
        {
            try
            {
                // The as-cast yields null when data is another collection type. The first use of
                // listdata, its Count after the header rows are written, then throws, and the
                // catch below only logs it.
                ObservableCollection<FuelsSummariesTotalResponse> listdata = data as ObservableCollection<FuelsSummariesTotalResponse>;
                // firstRow starts on the header row and is advanced once per data row, ending on
                // the last data row.
                var firstRow = 4;
                // endcolumn counts visible columns; after the header pass it is the width used to
                // merge and style rows 1 to 4.
                var endcolumn = 0;
                // The row-number and start/end-time columns appear only if SettingColumns holds
                // those keys switched on. AddListSettingDB seeds neither key, and the date key it
                // does seed has no Excel column.
                if (SettingColumns.Any(c => c.Key == "COMMON_REPORT_ROWNUMBER" && c.Value))
                {
                    endcolumn++;
                    worksheet.Range[firstRow, endcolumn].Text = LocalizationResourceManager.Current["COMMON_REPORT_ROWNUMBER"];
                }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_STARTENDTIME" && c.Value))
                {
                    endcolumn++;
                    worksheet.Range[firstRow, endcolumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_STARTENDTIME"];
                }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_FIRTLITS" && c.Value))
                {
                    endcolumn++;
                    worksheet.Range[firstRow, endcolumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_FIRTLITS"];
                }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_LITERSOFPOUR" && c.Value))
                {
                    endcolumn++;
                    worksheet.Range[firstRow, endcolumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_LITERSOFPOUR"];
                }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_LITERSOFSUCTION" && c.Value))
                {
                    endcolumn++;
                    worksheet.Range[firstRow, endcolumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_LITERSOFSUCTION"];
                }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_LASTLITS" && c.Value))
                {
                    endcolumn++;
                    worksheet.Range[firstRow, endcolumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_LASTLITS"];
                }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_NUMBEROFPOUR" && c.Value))
                {
                    endcolumn++;
                    worksheet.Range[firstRow, endcolumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_NUMBEROFPOUR"];
                }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_NUMBEROFSUCTION" && c.Value))
                {
                    endcolumn++;
                    worksheet.Range[firstRow, endcolumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_NUMBEROFSUCTION"];
                }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_LITSCONSUMABLE" && c.Value))
                {
                    endcolumn++;
                    worksheet.Range[firstRow, endcolumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_LITSCONSUMABLE"];
                }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_TOTALKMGPS" && c.Value))
                {
                    endcolumn++;
                    worksheet.Range[firstRow, endcolumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_TOTALKMGPS"];
                }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_MINUTESOFMANCHINEON" && c.Value))
                {
                    endcolumn++;
                    worksheet.Range[firstRow, endcolumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_MINUTESOFMANCHINEON"];
                }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_ACTIVITYTIME" && c.Value))
                {
                    endcolumn++;
                    worksheet.Range[firstRow, endcolumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_ACTIVITYTIME"];
                }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_MINUTEOFMACHINEONSTOP" && c.Value))
                {
                    endcolumn++;
                    worksheet.Range[firstRow, endcolumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_MINUTEOFMACHINEONSTOP"];
                }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_QUOTAREGULATIONS" && c.Value))
                {
                    endcolumn++;
                    worksheet.Range[firstRow, endcolumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_QUOTAREGULATIONS"];
                }
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_QUOTAREALITY_KM" && c.Value))
                {
                    endcolumn++;
                    worksheet.Range[firstRow, endcolumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_QUOTAREALITY_KM"];
                }

                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON" && c.Value))
                {
                    endcolumn++;
                    worksheet.Range[firstRow, endcolumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON"];
                }

                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON_STOP" && c.Value))
                {
                    endcolumn++;
                    worksheet.Range[firstRow, endcolumn].Text = LocalizationResourceManager.Current["FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON_STOP"];
                }

                // Styling spans columns 1 to endcolumn, so it must follow the header pass that
                // sets that width.
                worksheet.Range[firstRow, 1, firstRow, endcolumn].CellStyle.Font.Bold = true;
                worksheet.Range[firstRow, 1, firstRow, endcolumn].CellStyle.ColorIndex = ExcelKnownColors.Sky_blue;

                // The title goes in column 1 and is merged across the visible width, as are the
                // two lines below it.
                worksheet.Range[1, 1].Text = LocalizationResourceManager.Current["FUELSUMMARIESTOTAL_TITLE"];
                worksheet.Range[1, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                worksheet.Range[1, 1].CellStyle.Font.Bold = true;
                worksheet.Range[1, 1].CellStyle.Font.Size = 16;
                worksheet.Range[1, 1, 1, endcolumn].Merge();

                // Both dates are printed without a time part through
                // DateTimeHelper.FormatOnlyDate.
                worksheet.Range[2, 1].Text = LocalizationResourceManager.Current["COMMON_LABEL_FROMDATE"] + ": " +
                        DateTimeHelper.FormatOnlyDate(FromDate) + " " +
                        LocalizationResourceManager.Current["COMMON_LABEL_TODATE"] + ": " +
                        DateTimeHelper.FormatOnlyDate(ToDate);
                worksheet.Range[2, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                worksheet.Range[2, 1, 2, endcolumn].Merge();

                // Shows the selected vehicle's PrivateCode after the localized plate label.
                worksheet.Range[3, 1].Text = LocalizationResourceManager.Current["COMMON_LABEL_VEHICLEPLATE"] + ": " + VehicleSelect.PrivateCode;
                worksheet.Range[3, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                worksheet.Range[3, 1, 3, endcolumn].Merge();

                // One sheet row is written per item; with 3 items the data lands on rows 5, 6 and
                // 7.
                int lastrow = listdata.Count;
                for (int rowindex = 0; rowindex < lastrow; rowindex++)
                {
                    // firstRow is advanced before writing, so the first item goes on row 5,
                    // directly under the headers.
                    firstRow++;
                    // endcolumn is reset per row and rebuilt with the same conditions, in the same
                    // order, as the header pass, which keeps each value under its header. Adding a
                    // column means adding it to both passes and to GetExcelColumnIndex.
                    endcolumn = 0;

                    if (SettingColumns.Any(c => c.Key == "COMMON_REPORT_ROWNUMBER" && c.Value))
                    {
                        endcolumn++;
                        worksheet.Range[firstRow, endcolumn].Text = listdata[rowindex].OrderNumber.ToString();
                    }

                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_STARTENDTIME" && c.Value))
                    {
                        endcolumn++;
                        // Start and end are joined with " - " in one cell, each formatted by
                        // DateTimeHelper.FormatDateTime.
                        worksheet.Range[firstRow, endcolumn].Text = DateTimeHelper.FormatDateTime(listdata[rowindex].StartTime) + " - " + DateTimeHelper.FormatDateTime(listdata[rowindex].EndTime);
                    }

                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_FIRTLITS" && c.Value))
                    {
                        endcolumn++;
                        // The 0.##### format keeps up to five decimals and drops trailing zeros:
                        // 3.14 prints as "3.14", 2.0 as "2" and 1.234567 as "1.23457".
                        worksheet.Range[firstRow, endcolumn].Text = string.Format("{0:0.#####}", listdata[rowindex].SumFirstLits);
                    }

                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_LITERSOFPOUR" && c.Value))
                    {
                        endcolumn++;
                        worksheet.Range[firstRow, endcolumn].Text = string.Format("{0:0.#####}", listdata[rowindex].SumPourTotal);
                    }

                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_LITERSOFSUCTION" && c.Value))
                    {
                        endcolumn++;
                        worksheet.Range[firstRow, endcolumn].Text = string.Format("{0:0.#####}", listdata[rowindex].SumSuckTotal);
                    }

                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_LASTLITS" && c.Value))
                    {
                        endcolumn++;
                        worksheet.Range[firstRow, endcolumn].Text = string.Format("{0:0.#####}", listdata[rowindex].SumLastLits);
                    }

                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_NUMBEROFPOUR" && c.Value))
                    {
                        endcolumn++;
                        // Counts and minutes use the default ToString rather than the five-decimal
                        // format.
                        worksheet.Range[firstRow, endcolumn].Text = listdata[rowindex].SumPourCount.ToString();
                    }

                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_NUMBEROFSUCTION" && c.Value))
                    {
                        endcolumn++;
                        worksheet.Range[firstRow, endcolumn].Text = listdata[rowindex].SumSuckCount.ToString();
                    }

                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_LITSCONSUMABLE" && c.Value))
                    {
                        endcolumn++;
                        worksheet.Range[firstRow, endcolumn].Text = string.Format("{0:0.#####}", listdata[rowindex].SumLiterConsumable);
                    }

                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_TOTALKMGPS" && c.Value))
                    {
                        endcolumn++;
                        worksheet.Range[firstRow, endcolumn].Text = string.Format("{0:0.#####}", listdata[rowindex].SumTotalKmGps);
                    }

                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_MINUTESOFMANCHINEON" && c.Value))
                    {
                        endcolumn++;
                        worksheet.Range[firstRow, endcolumn].Text = listdata[rowindex].SumMinuteOfMachineOn.ToString();
                    }

                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_ACTIVITYTIME" && c.Value))
                    {
                        endcolumn++;
                        // Activity time is exported whenever its toggle is on, though it starts
                        // hidden in the seeded defaults.
                        worksheet.Range[firstRow, endcolumn].Text = listdata[rowindex].SumActivityTime.ToString();
                    }

                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_MINUTEOFMACHINEONSTOP" && c.Value))
                    {
                        endcolumn++;
                        worksheet.Range[firstRow, endcolumn].Text = listdata[rowindex].SumMinuteOfMachineOnStop.ToString();
                    }

                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_QUOTAREGULATIONS" && c.Value))
                    {
                        endcolumn++;
                        // This regulation-norm value is exported per row but gets no cell in the
                        // totals row.
                        worksheet.Range[firstRow, endcolumn].Text = string.Format("{0:0.#####}", listdata[rowindex].SumNormsOfGasonline);
                    }

                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_QUOTAREALITY_KM" && c.Value))
                    {
                        endcolumn++;
                        // The rate columns print each row's own value, while the totals row shows
                        // only the first row's value for them.
                        worksheet.Range[firstRow, endcolumn].Text = string.Format("{0:0.#####}", listdata[rowindex].SumRealNormsOfGasonline);
                    }

                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON" && c.Value))
                    {
                        endcolumn++;
                        worksheet.Range[firstRow, endcolumn].Text = string.Format("{0:0.#####}", listdata[rowindex].SumRealNormsOfGasMachineOn);
                    }

                    if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON_STOP" && c.Value))
                    {
                        endcolumn++;
                        worksheet.Range[firstRow, endcolumn].Text = string.Format("{0:0.#####}", listdata[rowindex].SumRealNormsOfGasonlineMachineOn);
                    }
                }

                // Borders cover the header row through the last data row, using the final data
                // row's width, which equals the header width. The totals row is written after
                // this, outside the borders.
                worksheet.Range[4, 1, firstRow, endcolumn].BorderAround();
                worksheet.Range[4, 1, firstRow, endcolumn].BorderInside(ExcelLineStyle.Thin);

                // The totals row sits one below the last data row. Each total is written in the
                // column of its own header, as found by GetExcelColumnIndex.
                firstRow++;

                //Tổng
                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_TOTALKMGPS" && c.Value))
                {
                    // Only columns that have a total are filled on this row; the row-number,
                    // start/end-time, activity-time and regulation-norm cells stay blank.
                    endcolumn = GetExcelColumnIndex("FUELSUMMARIES_LABEL_TOTALKMGPS");
                    worksheet.Range[firstRow, endcolumn].Text = string.Format("{0:0.#####}", listdata.Sum(x => x.SumTotalKmGps));
                }

                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_MINUTESOFMANCHINEON" && c.Value))
                {
                    endcolumn = GetExcelColumnIndex("FUELSUMMARIES_LABEL_MINUTESOFMANCHINEON");
                    worksheet.Range[firstRow, endcolumn].Text = listdata.Sum(x => x.SumMinuteOfMachineOn).ToString();
                }

                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_MINUTEOFMACHINEONSTOP" && c.Value))
                {
                    endcolumn = GetExcelColumnIndex("FUELSUMMARIES_LABEL_MINUTEOFMACHINEONSTOP");
                    worksheet.Range[firstRow, endcolumn].Text = listdata.Sum(x => x.SumMinuteOfMachineOnStop).ToString();
                }

                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_LITSCONSUMABLE" && c.Value))
                {
                    endcolumn = GetExcelColumnIndex("FUELSUMMARIES_LABEL_LITSCONSUMABLE");
                    worksheet.Range[firstRow, endcolumn].Text = string.Format("{0:0.#####}", listdata.Sum(x => x.SumLiterConsumable));
                }

                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_FIRTLITS" && c.Value))
                {
                    endcolumn = GetExcelColumnIndex("FUELSUMMARIES_LABEL_FIRTLITS");
                    worksheet.Range[firstRow, endcolumn].Text = string.Format("{0:0.#####}", listdata.Sum(x => x.SumFirstLits));
                }

                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_LASTLITS" && c.Value))
                {
                    endcolumn = GetExcelColumnIndex("FUELSUMMARIES_LABEL_LASTLITS");
                    worksheet.Range[firstRow, endcolumn].Text = string.Format("{0:0.#####}", listdata.Sum(x => x.SumLastLits));
                }

                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_LITERSOFSUCTION" && c.Value))
                {
                    endcolumn = GetExcelColumnIndex("FUELSUMMARIES_LABEL_LITERSOFSUCTION");
                    worksheet.Range[firstRow, endcolumn].Text = string.Format("{0:0.#####}", listdata.Sum(x => x.SumSuckTotal));
                }

                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_LITERSOFPOUR" && c.Value))
                {
                    endcolumn = GetExcelColumnIndex("FUELSUMMARIES_LABEL_LITERSOFPOUR");
                    worksheet.Range[firstRow, endcolumn].Text = string.Format("{0:0.#####}", listdata.Sum(x => x.SumPourTotal));
                }

                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_NUMBEROFSUCTION" && c.Value))
                {
                    endcolumn = GetExcelColumnIndex("FUELSUMMARIES_LABEL_NUMBEROFSUCTION");
                    worksheet.Range[firstRow, endcolumn].Text = listdata.Sum(x => x.SumSuckCount).ToString();
                }

                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_NUMBEROFPOUR" && c.Value))
                {
                    endcolumn = GetExcelColumnIndex("FUELSUMMARIES_LABEL_NUMBEROFPOUR");
                    worksheet.Range[firstRow, endcolumn].Text = listdata.Sum(x => x.SumPourCount).ToString();
                }

                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_QUOTAREALITY_KM" && c.Value))
                {
                    endcolumn = GetExcelColumnIndex("FUELSUMMARIES_LABEL_QUOTAREALITY_KM");
                    // As in the summary strip, the three rate totals copy the first row's value
                    // rounded to 5 places instead of summing, and fall back to 0 when there is no
                    // first row.
                    worksheet.Range[firstRow, endcolumn].Text = string.Format("{0:0.#####}", listdata.FirstOrDefault() != null ? Math.Round(ListDatas.FirstOrDefault().SumRealNormsOfGasonline, 5) : 0);
                }

                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON" && c.Value))
                {
                    endcolumn = GetExcelColumnIndex("FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON");
                    worksheet.Range[firstRow, endcolumn].Text = string.Format("{0:0.#####}", listdata.FirstOrDefault() != null ? Math.Round(ListDatas.FirstOrDefault().SumRealNormsOfGasMachineOn, 5) : 0);
                }

                if (SettingColumns.Any(c => c.Key == "FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON_STOP" && c.Value))
                {
                    endcolumn = GetExcelColumnIndex("FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON_STOP");
                    worksheet.Range[firstRow, endcolumn].Text = string.Format("{0:0.#####}", listdata.FirstOrDefault() != null ? Math.Round(ListDatas.FirstOrDefault().SumRealNormsOfGasonlineMachineOn, 5) : 0);
                }
            }
            catch (Exception ex)
            {
                // Logs under the current method's name and returns normally, so nothing here tells
                // the caller that the sheet is incomplete.
                Logger.WriteError(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Maps a key to its 1-based sheet column by counting how many keys before it in the fixed
        /// order are switched on in SettingColumns.
        /// </summary>
        private int GetExcelColumnIndex(string key)
        {
            // Same key order as the header row in FillDataTableExcell.
            var keys = new[] { "COMMON_REPORT_ROWNUMBER", "FUELSUMMARIES_LABEL_STARTENDTIME", "FUELSUMMARIES_LABEL_FIRTLITS", "FUELSUMMARIES_LABEL_LITERSOFPOUR", "FUELSUMMARIES_LABEL_LITERSOFSUCTION", "FUELSUMMARIES_LABEL_LASTLITS", "FUELSUMMARIES_LABEL_NUMBEROFPOUR", "FUELSUMMARIES_LABEL_NUMBEROFSUCTION", "FUELSUMMARIES_LABEL_LITSCONSUMABLE", "FUELSUMMARIES_LABEL_TOTALKMGPS", "FUELSUMMARIES_LABEL_MINUTESOFMANCHINEON", "FUELSUMMARIES_LABEL_ACTIVITYTIME", "FUELSUMMARIES_LABEL_MINUTEOFMACHINEONSTOP", "FUELSUMMARIES_LABEL_QUOTAREGULATIONS", "FUELSUMMARIES_LABEL_QUOTAREALITY_KM", "FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON", "FUELSUMMARIES_LABEL_QUOTAREALITY_MACHINEON_STOP" };
            // Example: with row number and start/end time off and the seven columns from first
            // litres to consumed litres on, TOTALKMGPS has seven visible keys before it and lands
            // in column 8. For a key not in the list, TakeWhile runs to the end and the result is
            // one past the last visible column. The key's own visibility is never checked.
            return keys.TakeWhile(k => k != key).Count(k => SettingColumns.Any(c => c.Key == k && c.Value)) + 1;
        }

        /// <summary>
        /// Shows the localized help text in a dialog titled with the app's name; the constructor
        /// makes the help button visible.
        /// </summary>
        [RelayCommand]
        private void HelpInfo()
        {
            SafeExecute(async () =>
            {
                await _dialogpopup.ShowMessageDialogAsync(
                       Microsoft.Maui.ApplicationModel.AppInfo.Current.Name,
                       LocalizationResourceManager.Current["FUELSUMMARIESTOTAL_MESSAGE_HELP"]);
            });
        }
    }
}
