/*
 * Runs a stop-and-parking report screen for one selected vehicle. It sends the date range and two
 * minute thresholds to the report service, numbers and formats the returned rows, and fills four
 * summary totals. Column visibility comes from stored show/hide entries for table 5 in the current
 * language; ten default entries are seeded when none are found, and the same entries decide which
 * columns the Excel export writes. The filter thresholds round-trip through SetViewFilter and
 * DisplayFilter, keyed by property name. SetupSummaryColumn runs before SetSummaryValues in a
 * search, because the values are written against the keys the setup adds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Entities;
using System.Collections.ObjectModel;
using System.Globalization;
using PelleNix.Core.Extension;
using PelleNix.Core.Models;
using SylaLor.Entities.RequestEntity;
using PelleNix.Core.Helpers;
using Syncfusion.XlsIO;
using PelleNix.Core.Interfaces;
using SylaLor.Entities.Enums;
using SylaLor.Entities.ResponseEntity.Report.Base;
using PelleNix.Localization;
using SylaLor.Entities.ResponseEntity.Report;
using PelleNix.Utilities;
using PelleNix.Core.ViewModels;
using SylaLor.Entities.RealmEntity;

namespace SylaLor.Core.Features
{
    public partial class StopParkingViewModel : ReportGpsViewModelBase
    {
        /// <summary>
        /// Rows of the current search, shown in the table and read again by the summary and the
        /// Excel export; it is replaced with a new collection on each successful search.
        /// </summary>
        [ObservableProperty]
        ObservableCollection<StopParkingRespone> listDatas;

        /// <summary>
        /// Minimum stop duration filter in minutes; it is sent to the service as TotalTimeStop and
        /// printed in the Excel heading.
        /// </summary>
        [ObservableProperty]
        int numberOfStopParking;

        /// <summary>
        /// Engine-on stop filter in minutes; it is sent to the service as MinutesOfManchineOn and
        /// printed in the Excel heading.
        /// </summary>
        [ObservableProperty]
        int numberOfStopRunEngine;

        public override MenuKeyEnums MenuKey { get; set; } = MenuKeyEnums.STOP_PARKING_REPORT;
        /// <summary>
        /// Table id used both to look up saved column settings and to tag the defaults seeded in
        /// AddListSettingDB, so the two must match.
        /// </summary>
        public override int ShowHideColumnTableID { get; set; } = 5;

        public StopParkingViewModel(ViewModelBaseServices baseServices) : base(baseServices)
        {
            // The Excel button is enabled only if the current user has the stop-parking Excel
            // permission.
            IsEnableButtonExcell = CheckPermision(ButtonKey.CreateReportStopPackingExcell);
        }
        /// <summary>
        /// Switching company drops rows and thresholds from the previous company, so the next
        /// search starts from zero filters.
        /// </summary>
        protected override void OnCompanyChanged(int companyID)
        {
            base.OnCompanyChanged(companyID);
            ListDatas?.Clear();
            NumberOfStopParking = 0;
            NumberOfStopRunEngine = 0;
        }
        public override void SearchDataReport()
        {
            // Only the one selected vehicle's id is sent, as a string; the callback below runs
            // with the service response after the background call completes.
            RunOnBackground(async () => await _reportService.GetListStopParking(new StopParkingRequest
            {
                VehicleIDs = VehicleSelect.VehicleId.ToString(),
                CompanyID = CurrentUserGoto.CompanyID,
                FromDate = FromDate,
                ToDate = ToDate,
                PageIndex = PageIndex,
                PageSize = PageSize,
                MinutesOfManchineOn = NumberOfStopRunEngine,
                TotalTimeStop = NumberOfStopParking
            }), response =>
            {
                // PageCount is reset before the response is checked, so an empty or failed result
                // leaves 0 pages. The old ListDatas and summary are cleared in that case.
                PageCount = 0;
                ListDatas?.Clear();
                // The summary columns are rebuilt on every search, so an empty result still shows
                // the four summary headers, just without values.
                SetupSummaryColumn();
                if (response != null && response.data != null && response.data.Count > 0)
                {
                    // OrderNumber is 1-based over this response, so the first row returned gets 1
                    // whatever PageIndex was requested.
                    ListDatas = response.data.Select((StopParkingRespone item, int i) =>
                                {
                                    item.OrderNumber = i + 1;
                                    // StopParkingTime is stored as the text the helper returns;
                                    // SetSummaryValues and the Excel footer later parse it back
                                    // with TimeSpan.Parse.
                                    item.StopParkingTime = MinusTimeSpanHelper.MinusTimeSpan(item.EndTime, item.StartTime);
                                    // Empty or null temperatures are left as they are and exported
                                    // as given.
                                    if (!string.IsNullOrEmpty(item.Temperature))
                                    {
                                        // A comma is swapped for a dot and the value is parsed
                                        // with the invariant culture, so it reads the same under
                                        // any device culture.
                                        item.Temperature = string.Format("{0:0.00}", decimal.Parse(item.Temperature.Replace(",", "."), CultureInfo.InvariantCulture));
                                    }
                                    // The returned items are changed in place and then collected
                                    // into a new ObservableCollection.
                                    return item;
                                }).ToObservableCollection();
                    // Page count uses a fixed divisor of 10 rather than PageSize, e.g. 23 rows
                    // give ceil(2.3) = 3 pages.
                    PageCount = (int)Math.Ceiling((double)ListDatas.Count / 10);
                    // Summary values are filled only on the non-empty path, after the columns were
                    // set up above.
                    SetSummaryValues();
                }
            });

        }
        /// <summary>
        /// The generated command passes the tapped row to the detail page under the "ReportDetail"
        /// key.
        /// </summary>
        [RelayCommand]
        void PushReportDetail(StopParkingRespone obj)
        {
            // SafeExecute wraps the async navigation so it runs from this synchronous command
            // method.
            SafeExecute(async () =>
            {
                await _navigationService.NavigateAsync("StopParkingDetailPage", new PelleNix.Core.Interfaces.NavigationParameters
                {
                    { "ReportDetail" ,obj}
                }, false, true);
            });
        }
        /// <summary>
        /// Writes the four totals into the columns created by SetupSummaryColumn, matched by their
        /// ShowHideColumnKey strings; with no rows nothing is written.
        /// </summary>
        public override void SetSummaryValues()
        {
            if (ListDatas != null && ListDatas.Any())
            {
                var keyRow3 = "STOPPARKING_LABEL_TIMEMINUTES";
                // Minute totals are plain integer sums followed by the localized minute word, e.g.
                // 15 and 30 give "45" plus that word.
                SetSummaryColumnValue(keyRow3, $"{ListDatas.Sum(col => col.TotalTimeStop)} {LocalizationResourceManager.Current["COMMON_LABEL_MINUTE"]}");
                TimeSpan totalTimeStopSpan = TimeSpan.Zero;
                // Rows with a null StopParkingTime are skipped here; the rest are parsed and
                // added, e.g. "01:30:00" plus "00:45:00" gives 2:15:00, which the helper then
                // formats.
                foreach (var item in ListDatas.Where(p => p.StopParkingTime != null))
                {
                    totalTimeStopSpan += TimeSpan.Parse(item.StopParkingTime);
                }
                string sumStopParkingTime = MinusTimeSpanHelper.MinusTimeSpan(totalTimeStopSpan);
                SetSummaryColumnValue("STOPPARKING_LABEL_STOPTIME", sumStopParkingTime);
                var keyRow5 = "STOPPARKING_LABEL_MINUTESSTOPRUNENGINE";
                SetSummaryColumnValue(keyRow5, $"{ListDatas.Sum(col => col.MinutesOfManchineOn)} {LocalizationResourceManager.Current["COMMON_LABEL_MINUTE"]}");
                var keyRow6 = "STOPPARKING_LABEL_MINUTESTURNONAIRCONDITIONER";
                SetSummaryColumnValue(keyRow6, $"{ListDatas.Sum(col => col.MinutesOfAirConditioningOn)} {LocalizationResourceManager.Current["COMMON_LABEL_MINUTE"]}");
            }
        }

        /// <summary>
        /// Clearing first keeps repeated searches from stacking duplicate summary columns. The four
        /// keys are the same strings as the show/hide column keys and the keys SetSummaryValues
        /// writes to.
        /// </summary>
        public override void SetupSummaryColumn()
        {
            SummaryColumns.Clear();

            SummaryColumns.Add(new SummaryColumn
            {
                ShowHideColumnKey = "STOPPARKING_LABEL_TIMEMINUTES",
                DisplayName = LocalizationResourceManager.Current["STOPPARKING_SUMTOTALTIMESTOP"].ToString()
            });

            SummaryColumns.Add(new SummaryColumn
            {
                ShowHideColumnKey = "STOPPARKING_LABEL_STOPTIME",
                DisplayName = LocalizationResourceManager.Current["STOPPARKING_SUMSTOPPARKINGTIME"].ToString()
            });

            SummaryColumns.Add(new SummaryColumn
            {
                ShowHideColumnKey = "STOPPARKING_LABEL_MINUTESSTOPRUNENGINE",
                DisplayName = LocalizationResourceManager.Current["STOPPARKING_SUMMINUTESOFMANCHINEON"].ToString()
            });

            SummaryColumns.Add(new SummaryColumn
            {
                ShowHideColumnKey = "STOPPARKING_LABEL_MINUTESTURNONAIRCONDITIONER",
                DisplayName = LocalizationResourceManager.Current["STOPPARKING_SUMMINUTESOFAIRCONDITIONINGON"].ToString()
            });
        }
        /// <summary>
        /// Publishes the current thresholds under their property names; DisplayFilter reads them
        /// back by the same nameof keys, so renaming a property keeps both sides in step.
        /// </summary>
        public override void SetViewFilter()
        {
            base.SetViewFilter();
            FilterView = new StopParkingFilter();
            FilterParameter = new List<ReportFilterParameter> {
                    new ReportFilterParameter { Key=nameof(NumberOfStopParking) ,ValueFilter=NumberOfStopParking },
                    new ReportFilterParameter { Key=nameof(NumberOfStopRunEngine) ,ValueFilter=NumberOfStopRunEngine },
                };
        }
        /// <summary>
        /// Values are parsed through ToString with int.Parse, so a value that is not an integer
        /// throws a FormatException; keys other than the two thresholds are ignored here.
        /// </summary>
        public override void DisplayFilter(List<ReportFilterParameter> obj)
        {
            base.DisplayFilter(obj);
            foreach (var item in obj)
            {
                if (item.Key == nameof(NumberOfStopParking))
                {
                    NumberOfStopParking = int.Parse(item.ValueFilter.ToString());
                }
                if (item.Key == nameof(NumberOfStopRunEngine))
                {
                    NumberOfStopRunEngine = int.Parse(item.ValueFilter.ToString());
                }
            }
        }


        /// <summary>
        /// Uses stored settings for this table and the current language when any exist; otherwise
        /// it seeds and saves the defaults. Titles are resolved from the localization keys each
        /// time, so they follow the active language.
        /// </summary>
        public override void DisplayColumnHide()
        {
            base.DisplayColumnHide();
            var listshowhide = _showHideColumnService.Find(r => r.IDTable == ShowHideColumnTableID && r.LanguageID == _settingsService.CurrentLanguage.Id).ToList();
            if (listshowhide != null && listshowhide.Count > 0)
            {
                foreach (var item in listshowhide)
                {
                    item.Title = LocalizationResourceManager.Current[item.Key];
                }
                SettingColumns = listshowhide.ToObservableCollection();
            }
            else
            {
                AddListSettingDB();
            }
        }
        /// <summary>
        /// Seeds ten visible columns with Ids 1 to 10. The time column is the only one with
        /// IsEnable false, and the export always writes it regardless of its setting.
        /// </summary>
        private void AddListSettingDB()
        {
            List<ShowHideColumnResponse> listColumnResult = new List<ShowHideColumnResponse>();
            listColumnResult.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 1, Key = "STOPPARKING_LABEL_TIME", Value = true, IsEnable = false });
            listColumnResult.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 2, Key = "STOPPARKING_LABEL_TIMEMINUTES", Value = true, IsEnable = true });
            listColumnResult.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 3, Key = "STOPPARKING_LABEL_STOPTIME", Value = true, IsEnable = true });
            listColumnResult.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 4, Key = "STOPPARKING_LABEL_MINUTESSTOPRUNENGINE", Value = true, IsEnable = true });
            listColumnResult.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 5, Key = "STOPPARKING_LABEL_MINUTESTURNONAIRCONDITIONER", Value = true, IsEnable = true });
            listColumnResult.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 6, Key = "STOPPARKING_LABEL_TEMPERATURE", Value = true, IsEnable = true });
            listColumnResult.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 7, Key = "STOPPARKING_LABEL_DRIVERNAME", Value = true, IsEnable = true });
            listColumnResult.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 8, Key = "STOPPARKING_LABEL_CODENAME", Value = true, IsEnable = true });
            listColumnResult.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 9, Key = "STOPPARKING_LABEL_PHONE", Value = true, IsEnable = true });
            listColumnResult.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = 10, Key = "STOPPARKING_LABEL_STOPLOCATION", Value = true, IsEnable = true });
            // The defaults are saved before titles are set, and the same objects are then
            // localized and bound to SettingColumns.
            _showHideColumnService.AddRange(listColumnResult);
            foreach (var item in listColumnResult)
            {
                item.Title = LocalizationResourceManager.Current[item.Key];
            }
            SettingColumns = listColumnResult.ToObservableCollection();
        }

        /// <summary>
        /// The HUD service is disposed when the using block ends, after the export and its message.
        /// Export runs only when there are rows; otherwise the no-data message is shown with
        /// CountMinutesShowMessageReport as its duration argument.
        /// </summary>
        public override void ExportDataToExcel()
        {
            base.ExportDataToExcel();
            using (var hud = new HUDService(""))
            {
                var data = ListDatas;
                if (data != null && data.Count > 0)
                {
                    // FillDataToExcell returns a bool that chooses between the success message and
                    // the error message.
                    if (FillDataToExcell(data))
                    {
                        _displayMessage.ShowMessageSuccess("Xuất excel thành công", 5);
                    }
                    else
                    {
                        _displayMessage.ShowMessageError("Lỗi xuất excel", 5);
                    }
                }
                else
                {
                    _displayMessage.ShowMessageError("Không có dữ liệu", CountMinutesShowMessageReport);
                }
            }
        }
        /// <summary>
        /// Layout: row 1 holds the title, row 2 the date range, row 3 the plate and thresholds, row
        /// 4 the headers, then one row per item, then a footer row of totals. Any exception is
        /// logged and not rethrown, so the sheet can be left partly filled.
        /// </summary>
        public override void FillDataTableExcell<TResult>(IList<TResult> data, ref IWorksheet worksheet)
        {
            try
            {
                // The cast with as gives null if data is not an ObservableCollection of these
                // rows; a null here then throws on first use and lands in the catch below.
                var listData = data as ObservableCollection<StopParkingRespone>;
                // Column 1 is the row number; col is advanced before each optional column, so
                // after the header loop it holds the last header column.
                int row = 4, col = 1;

                worksheet.Range[row, 1].Text = LocalizationResourceManager.Current["COMMON_REPORT_ROWNUMBER"];

                // The plate column depends on a COMMON_LABEL_VEHICLEPLATE setting, which is not
                // among the ten defaults seeded above, so it appears only if a stored entry with
                // that key has Value true.
                if (SettingColumns.Any(c => c.Key == "COMMON_LABEL_VEHICLEPLATE" && c.Value))
                {
                    col++;
                    worksheet.Range[row, col].Text = LocalizationResourceManager.Current["STOPPARKING_LABEL_VEHICLEPLATE"];
                }
                // The start-time column has no setting check and is always written.
                col++;
                worksheet.Range[row, col].Text = LocalizationResourceManager.Current["STOPPARKING_LABEL_TIME"];
                if (SettingColumns.Any(c => c.Key == "STOPPARKING_LABEL_TIMEMINUTES" && c.Value))
                {
                    col++;
                    worksheet.Range[row, col].Text = LocalizationResourceManager.Current["STOPPARKING_LABEL_TIMEMINUTES"];
                }
                if (SettingColumns.Any(c => c.Key == "STOPPARKING_LABEL_STOPTIME" && c.Value))
                {
                    col++;
                    worksheet.Range[row, col].Text = LocalizationResourceManager.Current["STOPPARKING_LABEL_STOPTIME"];
                }
                if (SettingColumns.Any(c => c.Key == "STOPPARKING_LABEL_MINUTESSTOPRUNENGINE" && c.Value))
                {
                    col++;
                    worksheet.Range[row, col].Text = LocalizationResourceManager.Current["STOPPARKING_LABEL_MINUTESSTOPRUNENGINE"];
                }
                if (SettingColumns.Any(c => c.Key == "STOPPARKING_LABEL_MINUTESTURNONAIRCONDITIONER" && c.Value))
                {
                    col++;
                    worksheet.Range[row, col].Text = LocalizationResourceManager.Current["STOPPARKING_LABEL_MINUTESTURNONAIRCONDITIONER"];
                }
                if (SettingColumns.Any(c => c.Key == "STOPPARKING_LABEL_TEMPERATURE" && c.Value))
                {
                    col++;
                    worksheet.Range[row, col].Text = LocalizationResourceManager.Current["STOPPARKING_LABEL_TEMPERATURE"];
                }
                if (SettingColumns.Any(c => c.Key == "STOPPARKING_LABEL_DRIVERNAME" && c.Value))
                {
                    col++;
                    worksheet.Range[row, col].Text = LocalizationResourceManager.Current["STOPPARKING_LABEL_DRIVERNAME"];
                }
                if (SettingColumns.Any(c => c.Key == "STOPPARKING_LABEL_CODENAME" && c.Value))
                {
                    col++;
                    worksheet.Range[row, col].Text = LocalizationResourceManager.Current["STOPPARKING_LABEL_CODENAME"];
                }
                if (SettingColumns.Any(c => c.Key == "STOPPARKING_LABEL_PHONE" && c.Value))
                {
                    col++;
                    worksheet.Range[row, col].Text = LocalizationResourceManager.Current["STOPPARKING_LABEL_PHONE"];
                }
                if (SettingColumns.Any(c => c.Key == "STOPPARKING_LABEL_STOPLOCATION" && c.Value))
                {
                    col++;
                    worksheet.Range[row, col].Text = LocalizationResourceManager.Current["STOPPARKING_LABEL_STOPLOCATION"];
                }

                // Bold and colour cover exactly row 4 from column 1 to the last header column.
                worksheet.Range[row, 1, row, col].CellStyle.Font.Bold = true;
                worksheet.Range[row, 1, row, col].CellStyle.ColorIndex = ExcelKnownColors.Sky_blue;

                //Tile
                worksheet.Range[1, 1].Text = LocalizationResourceManager.Current["STOPPARKING_LABEL_TITLE"];
                // Rows 1 to 3 are written after the headers because their merges need the final
                // header width in col; moving them earlier would merge the wrong span.
                worksheet.Range[1, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                worksheet.Range[1, 1].CellStyle.Font.Bold = true;
                worksheet.Range[1, 1].CellStyle.Font.Size = 16;
                // E.g. with plate and temperature off and the other eight columns on, col is 9 and
                // the title spans A1 to I1.
                worksheet.Range[1, 1, 1, col].Merge();

                //Tu ngay Den ngay
                worksheet.Range[2, 1].Text = $"{LocalizationResourceManager.Current["COMMON_LABEL_FROMDATE"]}: {DateTimeHelper.FormatDateTime(FromDate)} {LocalizationResourceManager.Current["COMMON_LABEL_TODATE"]}: { DateTimeHelper.FormatDateTime(ToDate)}";
                worksheet.Range[2, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                worksheet.Range[2, 1, 2, col].Merge();

                // Row 3 joins the selected vehicle's private code and the two thresholds with "| "
                // separators.
                var titleRow3 = LocalizationResourceManager.Current["COMMON_LABEL_VEHICLEPLATE"] + ": " + VehicleSelect.PrivateCode;
                titleRow3 += "| " + LocalizationResourceManager.Current["STOPPARKING_FILTER_LABEL_PARKING"] + " " + NumberOfStopParking.ToString();
                titleRow3 += "| " + LocalizationResourceManager.Current["STOPPARKING_FILTER_LABEL_PARKINGWITHENGINEON"] + " " + NumberOfStopRunEngine.ToString();

                worksheet.Range[3, 1].Text = titleRow3;

                worksheet.Range[3, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                worksheet.Range[3, 1, 3, col].Merge();

                // Each data row resets col to 1 and repeats the header checks in the same order,
                // so every value lands under its header; a new column must be added to the header,
                // data and footer blocks in matching order.
                for (int i = 0, length = data.Count; i < length; i++)
                {
                    row++;
                    col = 1;
                    worksheet.Range[row, col].Text = listData[i].OrderNumber.ToString();
                    if (SettingColumns.Any(c => c.Key == "COMMON_LABEL_VEHICLEPLATE" && c.Value))
                    {
                        col++;
                        worksheet.Range[row, col].Text = listData[i].PrivateCode;
                    }
                    col++;
                    // Start time is written through DateTimeHelper.FormatDateTime, the same
                    // formatter used for the date range in row 2.
                    worksheet.Range[row, col].Text = DateTimeHelper.FormatDateTime(listData[i].StartTime);
                    if (SettingColumns.Any(c => c.Key == "STOPPARKING_LABEL_TIMEMINUTES" && c.Value))
                    {
                        col++;
                        worksheet.Range[row, col].Text = listData[i].TotalTimeStop.ToString();
                    }
                    if (SettingColumns.Any(c => c.Key == "STOPPARKING_LABEL_STOPTIME" && c.Value))
                    {
                        col++;
                        worksheet.Range[row, col].Text = listData[i].StopParkingTime.ToString();
                    }
                    if (SettingColumns.Any(c => c.Key == "STOPPARKING_LABEL_MINUTESSTOPRUNENGINE" && c.Value))
                    {
                        col++;
                        worksheet.Range[row, col].Text = listData[i].MinutesOfManchineOn.ToString();
                    }
                    if (SettingColumns.Any(c => c.Key == "STOPPARKING_LABEL_MINUTESTURNONAIRCONDITIONER" && c.Value))
                    {
                        col++;
                        worksheet.Range[row, col].Text = listData[i].MinutesOfAirConditioningOn.ToString();
                    }
                    if (SettingColumns.Any(c => c.Key == "STOPPARKING_LABEL_TEMPERATURE" && c.Value))
                    {
                        col++;
                        // Temperature is written as the two-decimal text produced during the
                        // search.
                        worksheet.Range[row, col].Text = listData[i].Temperature;
                    }
                    if (SettingColumns.Any(c => c.Key == "STOPPARKING_LABEL_DRIVERNAME" && c.Value))
                    {
                        col++;
                        worksheet.Range[row, col].Text = listData[i].DriverName;
                    }
                    if (SettingColumns.Any(c => c.Key == "STOPPARKING_LABEL_CODENAME" && c.Value))
                    {
                        col++;
                        worksheet.Range[row, col].Text = listData[i].EmployeeCode;
                    }
                    if (SettingColumns.Any(c => c.Key == "STOPPARKING_LABEL_PHONE" && c.Value))
                    {
                        col++;
                        worksheet.Range[row, col].Text = listData[i].Phone;
                    }
                    if (SettingColumns.Any(c => c.Key == "STOPPARKING_LABEL_STOPLOCATION" && c.Value))
                    {
                        col++;
                        worksheet.Range[row, col].Text = listData[i].Address;
                    }

                }

                // After the loop, row is the last data row and col the last data column, the same
                // width as the header, so the borders frame headers and data together.
                worksheet.Range[4, 1, row, col].BorderAround();
                worksheet.Range[4, 1, row, col].BorderInside(ExcelLineStyle.Thin, ExcelKnownColors.Black);

                //Height Footer
                row++;

                // Starting at 2 mirrors the always-present row-number and time columns: the plate
                // check moves the time position to 3, and each total then goes one column to the
                // right of it. E.g. with plate off and minutes on, the minutes total lands in
                // column 3, under its header.
                col = 2;

                if (SettingColumns.Any(c => c.Key == "COMMON_LABEL_VEHICLEPLATE" && c.Value))
                {
                    col++;
                }
                if (SettingColumns.Any(c => c.Key == "STOPPARKING_LABEL_TIMEMINUTES" && c.Value))
                {
                    col++;
                    worksheet.Range[row, col].Text = listData.Sum(x => x.TotalTimeStop).ToString();
                }
                if (SettingColumns.Any(c => c.Key == "STOPPARKING_LABEL_STOPTIME" && c.Value))
                {
                    col++;
                    // Stop times are summed as ticks and rebuilt into one TimeSpan, e.g.
                    // "00:20:00" and "01:10:00" give 1:30:00. Unlike SetSummaryValues, null
                    // entries are not filtered out here.
                    worksheet.Range[row, col].Text = MinusTimeSpanHelper.MinusTimeSpan(new TimeSpan(listData.Sum(x => TimeSpan.Parse(x.StopParkingTime).Ticks)));
                }
                if (SettingColumns.Any(c => c.Key == "STOPPARKING_LABEL_MINUTESSTOPRUNENGINE" && c.Value))
                {
                    col++;
                    worksheet.Range[row, col].Text = listData.Sum(x => x.MinutesOfManchineOn).ToString();
                }
                if (SettingColumns.Any(c => c.Key == "STOPPARKING_LABEL_MINUTESTURNONAIRCONDITIONER" && c.Value))
                {
                    col++;
                    worksheet.Range[row, col].Text = listData.Sum(x => x.MinutesOfAirConditioningOn).ToString();
                }

            }
            catch (Exception ex)
            {
                // The method name comes from reflection, so the log entry carries the name of the
                // method that failed.
                PelleNix.Utilities.Logger.Logger.WriteError(System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
