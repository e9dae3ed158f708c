/*
 * Backs an activity-detail report screen: it asks the report service for one selected vehicle's
 * rows over a date range, numbers them, fills summary totals and can write them to an Excel
 * worksheet. Column visibility comes from stored show/hide settings for table 6 in the current
 * language, and a default set of fourteen is stored when none exist. SettingColumns decides which
 * Excel columns are written, and the header, row and footer passes each walk it in one fixed
 * order. Three fuel columns (ids 11–13) are shown and enabled only when CheckPermision(510) is
 * true. Changing company clears the rows and the selected vehicle.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Entities.ResponseEntity.Report.Base;
using System.Collections.ObjectModel;
using System.Reflection;
using PelleNix.Core;
using PelleNix.Core.Extension;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Utilities.Logger;
using SylaLor.Entities.Constants;
using SylaLor.Entities.RealmEntity;
using Syncfusion.XlsIO;

namespace SylaLor.Core.Features
{
    public partial class ActivityDetailsViewModel : ReportGpsViewModelBase
    {
        /// <summary>
        /// Rows of the current result, bound through the ListDatas property that ObservableProperty
        /// generates; it is replaced as a whole on each search rather than edited in place.
        /// </summary>
        [ObservableProperty] private ObservableCollection<ActivityDetailsResponse> listDatas;
        /// <summary>
        /// Table id that ties this screen to its stored show/hide column settings;
        /// DisplayColumnHide filters by it and AddListSettingDB stamps it on every default row.
        /// </summary>
        public override int ShowHideColumnTableID { get; set; } = 6;
        public override MenuKeyEnums MenuKey { get; set; } = MenuKeyEnums.Report_ActivityDetail;

        public ActivityDetailsViewModel(ViewModelBaseServices baseServices) : base(baseServices)
        {
            // The Excel export button is enabled from the result of CheckPermision(92), read once
            // when the view model is built.
            IsEnableButtonExcell = CheckPermision(92);
        }

        /// <summary>
        /// Resets the screen when the company changes so rows and the vehicle picked under the
        /// previous company are not kept.
        /// </summary>
        protected override void OnCompanyChanged(int companyID)
        {
            base.OnCompanyChanged(companyID);
            ListDatas = new ObservableCollection<ActivityDetailsResponse>();
            // An empty Vehicle is put in place of null, so SearchDataReport and the Excel title
            // row can still read VehicleId and PrivateCode.
            VehicleSelect = new Vehicle();
        }

        /// <summary>
        /// Runs the service call off the UI thread and handles the result in onSuccess. The request
        /// carries a single vehicle id as a string, the current user's company, the date range and
        /// the paging values.
        /// </summary>
        public override void SearchDataReport()
        {
            RunOnBackground(
                func: () => _reportService.GetListActivityDetail(new ActivityDetailsRequest()
                {
                    VehicleIDs = VehicleSelect.VehicleId.ToString(), CompanyID = CurrentUserGoto.CompanyID,
                    FromDate = FromDate, ToDate = ToDate, PageIndex = PageIndex, PageSize = PageSize
                }),
                onSuccess: (response) =>
                {
                    // Reset first so a null or empty response leaves PageCount at 0.
                    PageCount = 0;

                    if (response != null && response.data != null && response.data.Count > 0)
                    {
                        // OrderNumber is set on the response items themselves, 1-based in the
                        // order the service returned them, e.g. the third row gets 3; the Excel
                        // export prints this value.
                        ListDatas = response.data.Select((item, i) =>
                        {
                            item.OrderNumber = i + 1;
                            return item;
                        }).ToObservableCollection();
                        //Tính tổng bản ghi /size 
                        PageCount = (int)Math.Ceiling(ListDatas.Count / (double)10);

                        // Summary totals are refreshed when rows arrive; with no data they are
                        // set up empty again.
                        SetSummaryValues();
                    }
                    else
                    {
                        // An empty collection rather than null, so bindings and ExportDataToExcel
                        // see a count of 0.
                        ListDatas = new ObservableCollection<ActivityDetailsResponse>();
                        // With no rows the summary columns are rebuilt with labels and no values.
                        SetupSummaryColumn();
                    }
                });
        }

        /// <summary>
        /// Fills the five footer values keyed by the same strings SetupSummaryColumn uses; with no
        /// rows nothing is written.
        /// </summary>
        public override void SetSummaryValues()
        {
            if (ListDatas != null && ListDatas.Any())
            {
                // Summed from each row's TotalTimes; an empty TimeSpan starts at zero.
                var total = new TimeSpan();
                foreach (var item in ListDatas)
                {
                    total += item.TotalTimes;
                }

                // Hours are taken from the whole TimeSpan, so a total of one day and 3 hours
                // appears as 27:00.
                var totalString = $"{(int)total.TotalHours:00}:{total:mm}";

                // Kilometre, fuel and mechanical kilometre totals are summed and then rounded to
                // two decimals, e.g. 10.126 + 5 gives 15.13.
                var totalKm = Math.Round(ListDatas.Sum(x => x.TotalKm), 2);
                var fisrtItem = ListDatas.FirstOrDefault();
                // The norms value is taken from the first row only, not summed, and falls back to
                // 0 when the row or its value is null.
                var constanNorms = Math.Round(fisrtItem?.ConstantNorms ?? 0d, 2);
                var totalGas = Math.Round(ListDatas.Sum(x => x.LittersOfGas), 2);
                var totalKmMechanical = Math.Round(ListDatas.Sum(x => x.KmOfMechanical), 2);
                
                // Each key here must match a ShowHideColumnKey added in SetupSummaryColumn;
                // renaming one needs the other changed too.
                SetSummaryColumnValue("ACTIVITYDETAILS_LABEL_FUELSPEND",
                    $"{totalGas} {LocalizationResourceManager.Current["COMMON_LABEL_LITER"]}");
                SetSummaryColumnValue("ACTIVITYDETAILS_LABEL_TIMEWORKING", totalString);
                SetSummaryColumnValue("ACTIVITYDETAILS_LABEL_KMGPS", $"{totalKm} km");
                SetSummaryColumnValue("ACTIVITYDETAILS_LABEL_KMREAL", $"{totalKmMechanical} km");
                
                SetSummaryColumnValue("ACTIVITYDETAILS_LABEL_FUELNORMS",
                    $"{constanNorms} {LocalizationResourceManager.Current["COMMON_LABEL_LITER"]}");
            }
        }

        /// <summary>
        /// Rebuilds the five summary slots from scratch, so calling it twice does not duplicate
        /// them; labels come from the current language.
        /// </summary>
        public override void SetupSummaryColumn()
        {
            SummaryColumns.Clear();

            SummaryColumns.Add(new SummaryColumn()
            {
                ShowHideColumnKey = "ACTIVITYDETAILS_LABEL_FUELSPEND",
                DisplayName = LocalizationResourceManager.Current["ACTIVITYDETAILS_SUMLITTERSOFGAS"]
            });

            SummaryColumns.Add(new SummaryColumn()
            {
                ShowHideColumnKey = "ACTIVITYDETAILS_LABEL_TIMEWORKING",
                DisplayName = LocalizationResourceManager.Current["ACTIVITYDETAILS_SUMTOTALTIMES"]
            });

            SummaryColumns.Add(new SummaryColumn()
            {
                ShowHideColumnKey = "ACTIVITYDETAILS_LABEL_KMGPS",
                DisplayName = LocalizationResourceManager.Current["ACTIVITYDETAILS_TOTALKM"]
            });

            SummaryColumns.Add(new SummaryColumn()
            {
                ShowHideColumnKey = "ACTIVITYDETAILS_LABEL_KMREAL",
                DisplayName = LocalizationResourceManager.Current["ACTIVITYDETAILS_TOTALKMMECHANICAL"]
            });

            SummaryColumns.Add(new SummaryColumn()
            {
                ShowHideColumnKey = "ACTIVITYDETAILS_LABEL_FUELNORMS",
                DisplayName = LocalizationResourceManager.Current["ACTIVITYDETAILS_SUMCONSTANTNORMS"]
            });
        }

        /// <summary>
        /// Loads the saved column settings for this table and the current language; when there are
        /// none it stores and uses the defaults instead.
        /// </summary>
        public override void DisplayColumnHide()
        {
            base.DisplayColumnHide();
            // The filter uses both the table id and the language id, so each language has its own
            // stored set.
            var listSetting = _showHideColumnService
                .Find(r => r.IDTable == ShowHideColumnTableID && r.LanguageID == _settingsService.CurrentLanguage.Id)
                .ToList();
            if (listSetting != null && listSetting.Count > 0)
            {
                // The permission is read once per call and applied to each matching row below.
                var hasPermisionKmMechanicalAndGas = CheckPermision(510);
                foreach (var item in listSetting)
                {
                    // Titles are looked up again from each Key, so a language change shows up
                    // without the stored rows changing.
                    item.Title = LocalizationResourceManager.Current[item.Key];

                    // Ids 11, 12 and 13 are the fuel start, fuel end and fuel spent columns in
                    // AddListSettingDB; their stored Value is overwritten here, so a saved choice
                    // cannot show them without the permission.
                    if (item.Id == 11 || item.Id == 12 || item.Id == 13)
                    {
                        item.Value = hasPermisionKmMechanicalAndGas;
                        item.IsEnable = hasPermisionKmMechanicalAndGas;
                    }
                }

                // The grid and FillDataTableExcell both read SettingColumns, so this assignment
                // decides the export columns too.
                SettingColumns = listSetting.ToObservableCollection();
            }
            else
            {
                //add setting mặc định
                AddListSettingDB();
            }
        }

        /// <summary>
        /// Seeds the fourteen default column settings for this table, stores them, then assigns
        /// localized titles and publishes them as SettingColumns.
        /// </summary>
        private void AddListSettingDB()
        {
            // Without the permission the three fuel columns are stored hidden and disabled; every
            // other default column is visible.
            var hasPermisionKmMechanicalAndGas = CheckPermision(510);
            var listSetting = new List<ShowHideColumnResponse>();
            listSetting.Add(new ShowHideColumnResponse()
            {
                IDTable = ShowHideColumnTableID, Id = 1, Key = "ACTIVITYDETAILS_LABEL_DATETIME", Value = true,
                IsEnable = true
            });
            // The start/end time column sets no IsEnable; the Excel export writes this column
            // whatever its Value is.
            listSetting.Add(new ShowHideColumnResponse()
            {
                IDTable = ShowHideColumnTableID, Id = 2, Key = "ACTIVITYDETAILS_LABEL_TIMESTARTTIMEEND", Value = true
            });
            listSetting.Add(new ShowHideColumnResponse()
            {
                IDTable = ShowHideColumnTableID, Id = 3, Key = "ACTIVITYDETAILS_LABEL_KMGPS", Value = true,
                IsEnable = true
            });
            listSetting.Add(new ShowHideColumnResponse()
            {
                IDTable = ShowHideColumnTableID, Id = 4, Key = "ACTIVITYDETAILS_LABEL_KMREAL", Value = true,
                IsEnable = true
            });
            listSetting.Add(new ShowHideColumnResponse()
            {
                IDTable = ShowHideColumnTableID, Id = 5, Key = "ACTIVITYDETAILS_LABEL_TYPE_VEHICLE", Value = true,
                IsEnable = true
            });
            listSetting.Add(new ShowHideColumnResponse()
            {
                IDTable = ShowHideColumnTableID, Id = 6, Key = "ACTIVITYDETAILS_LABEL_FUELNORMS", Value = true,
                IsEnable = true
            });
            listSetting.Add(new ShowHideColumnResponse()
            {
                IDTable = ShowHideColumnTableID, Id = 7, Key = "ACTIVITYDETAILS_LABEL_FUELCONSUMPTION",
                Value = true, IsEnable = true
            });
            listSetting.Add(new ShowHideColumnResponse()
            {
                IDTable = ShowHideColumnTableID, Id = 8, Key = "ACTIVITYDETAILS_LABEL_ADDRESSSTART", Value = true,
                IsEnable = true
            });
            listSetting.Add(new ShowHideColumnResponse()
            {
                IDTable = ShowHideColumnTableID, Id = 9, Key = "ACTIVITYDETAILS_LABEL_ADDRESSEND", Value = true,
                IsEnable = true
            });
            listSetting.Add(new ShowHideColumnResponse()
            {
                IDTable = ShowHideColumnTableID, Id = 10, Key = "ACTIVITYDETAILS_LABEL_REPLACEBOOK", Value = true,
                IsEnable = true
            });
            listSetting.Add(new ShowHideColumnResponse()
            {
                IDTable = ShowHideColumnTableID, Id = 11, Key = "ACTIVITYDETAILS_LABEL_FUELSTART",
                Value = hasPermisionKmMechanicalAndGas, IsEnable = hasPermisionKmMechanicalAndGas
            });
            listSetting.Add(new ShowHideColumnResponse()
            {
                IDTable = ShowHideColumnTableID, Id = 12, Key = "ACTIVITYDETAILS_LABEL_FUELEND",
                Value = hasPermisionKmMechanicalAndGas, IsEnable = hasPermisionKmMechanicalAndGas
            });
            listSetting.Add(new ShowHideColumnResponse()
            {
                IDTable = ShowHideColumnTableID, Id = 13, Key = "ACTIVITYDETAILS_LABEL_FUELSPEND",
                Value = hasPermisionKmMechanicalAndGas, IsEnable = hasPermisionKmMechanicalAndGas
            });
            listSetting.Add(new ShowHideColumnResponse()
            {
                IDTable = ShowHideColumnTableID, Id = 14, Key = "ACTIVITYDETAILS_LABEL_TIMEWORKING", Value = true,
                IsEnable = true
            });

            // Rows are stored before titles are filled, and titles come from the current language.
            _showHideColumnService.AddRange(listSetting);

            foreach (var item in listSetting)
            {
                item.Title = LocalizationResourceManager.Current[item.Key];
            }

            SettingColumns = listSetting.ToObservableCollection();
        }

        /// <summary>
        /// Shows a busy indicator while the rows in ListDatas are written out, then shows a success
        /// or error message.
        /// </summary>
        public override void ExportDataToExcel()
        {
            base.ExportDataToExcel();
            // HUDService is disposed at the end of the using block, so the indicator lasts for the
            // whole export, message calls included.
            using (new HUDService())
            {
                var exportData = ListDatas;
                if (exportData != null && exportData.Count > 0)
                {
                    // FillDataToExcell returns false when the export did not succeed; that path
                    // shows an error and returns before the success message.
                    var response = FillDataToExcell(exportData);
                    if (!response)
                    {
                        _displayMessage.ShowMessageError("Lỗi xuất excel", 5);
                        return;
                    }

                    _displayMessage.ShowMessageSuccess("Xuất excel thành công", 5);
                }
                else
                {
                    // The empty case uses CountMinutesShowMessageReport as its duration instead of
                    // the fixed 5 used by the other two messages.
                    _displayMessage.ShowMessageError("Không có dữ liệu", CountMinutesShowMessageReport);
                }
            }
        }


        /// <summary>
        /// Writes the title rows, a header in row 4, one row per item from row 5 and a summary row
        /// after the last item. Each column is written only when its setting exists and has Value
        /// true, except the row number, start/end time and plate columns, which are always written.
        /// </summary>
        public override void FillDataTableExcell<TObject>(IList<TObject> obj, ref IWorksheet worksheet)
        {
            try
            {
                // Rows are read only when obj is an ObservableCollection of
                // ActivityDetailsResponse; any exception in the method, including one from a null
                // here, is logged and not rethrown.
                var exportData = obj as ObservableCollection<ActivityDetailsResponse>;
                // Rows 1 to 3 hold the title, date range and plate, so the header goes in row 4.
                int startRow = 4;
                int col = 1;
                #region Tạo Header

                //Header
                worksheet.Range[startRow, 1].Text = LocalizationResourceManager.Current["COMMON_REPORT_ROWNUMBER"];



                // Each setting is looked up once and kept, so the data and footer passes below
                // test the same objects in the same order as the header.
                var settingColDate =
                    SettingColumns.FirstOrDefault(x => x.Key == "ACTIVITYDETAILS_LABEL_DATETIME");
                if (settingColDate != null && settingColDate.Value)
                {
                    col++;
                    worksheet.Range[startRow, col].Text = settingColDate.Title;
                }

                col++;
                worksheet.Range[startRow, col].Text =
                    LocalizationResourceManager.Current["ACTIVITYDETAILS_LABEL_TIMESTARTTIMEEND"];

                var settingColStart =
                    SettingColumns.FirstOrDefault(x => x.Key == "ACTIVITYDETAILS_LABEL_FUELSTART");
                if (settingColStart != null && settingColStart.Value)
                {
                    col++;
                    worksheet.Range[startRow, col].Text = settingColStart.Title;
                }

                var settingColEnd =
                    SettingColumns.FirstOrDefault(x => x.Key == "ACTIVITYDETAILS_LABEL_FUELEND");
                if (settingColEnd != null && settingColEnd.Value)
                {
                    col++;
                    worksheet.Range[startRow, col].Text = settingColEnd.Title;
                }

                var settingColKhongTai =
                    SettingColumns.FirstOrDefault(x => x.Key == "ACTIVITYDETAILS_LABEL_FUELSPEND");
                if (settingColKhongTai != null && settingColKhongTai.Value)
                {
                    col++;
                    worksheet.Range[startRow, col].Text = settingColKhongTai.Title;
                }

                var settingColTimeWoking =
                    SettingColumns.FirstOrDefault(x => x.Key == "ACTIVITYDETAILS_LABEL_TIMEWORKING");
                if (settingColTimeWoking != null && settingColTimeWoking.Value)
                {
                    col++;
                    worksheet.Range[startRow, col].Text = settingColTimeWoking.Title;
                }

                var settingColGPS = SettingColumns.FirstOrDefault(x => x.Key == "ACTIVITYDETAILS_LABEL_KMGPS");
                if (settingColGPS != null && settingColGPS.Value)
                {
                    col++;
                    worksheet.Range[startRow, col].Text = settingColGPS.Title;
                }

                var settingKmReal = SettingColumns.FirstOrDefault(x => x.Key == "ACTIVITYDETAILS_LABEL_KMREAL");
                if (settingKmReal != null && settingKmReal.Value)
                {
                    col++;
                    worksheet.Range[startRow, col].Text = settingKmReal.Title;
                }

                var settingColType = SettingColumns.FirstOrDefault(x => x.Key == "ACTIVITYDETAILS_LABEL_TYPE_VEHICLE");
                if (settingColType != null && settingColType.Value)
                {
                    col++;
                    worksheet.Range[startRow, col].Text = settingColType.Title;
                }

                col++;
                worksheet.Range[startRow, col].Text = LocalizationResourceManager.Current["COMMON_LABEL_VEHICLEPLATE"];

                var settingColNorms = SettingColumns.FirstOrDefault(x => x.Key == "ACTIVITYDETAILS_LABEL_FUELNORMS");
                if (settingColNorms != null && settingColNorms.Value)
                {
                    col++;
                    worksheet.Range[startRow, col].Text = settingColNorms.Title;
                }

                var settingColNorm =
                    SettingColumns.FirstOrDefault(x => x.Key == "ACTIVITYDETAILS_LABEL_FUELCONSUMPTION");
                if (settingColNorm != null && settingColNorm.Value)
                {
                    col++;
                    worksheet.Range[startRow, col].Text = settingColNorm.Title;
                }

                var settingColAddStart =
                    SettingColumns.FirstOrDefault(x => x.Key == "ACTIVITYDETAILS_LABEL_ADDRESSSTART");
                if (settingColAddStart != null && settingColAddStart.Value)
                {
                    col++;
                    worksheet.Range[startRow, col].Text = settingColAddStart.Title;
                }

                var settingColAddEnd = SettingColumns.FirstOrDefault(x => x.Key == "ACTIVITYDETAILS_LABEL_ADDRESSEND");
                if (settingColAddEnd != null && settingColAddEnd.Value)
                {
                    col++;
                    worksheet.Range[startRow, col].Text = settingColAddEnd.Title;
                }

                var settingColDatatype =
                    SettingColumns.FirstOrDefault(x => x.Key == "ACTIVITYDETAILS_LABEL_REPLACEBOOK");
                if (settingColDatatype != null && settingColDatatype.Value)
                {
                    col++;
                    worksheet.Range[startRow, col].Text = settingColDatatype.Title;
                }

                // After the header pass col is the last header column, used as the width for the
                // styling and the merged title rows.
                worksheet.Range[startRow, 1, startRow, col].CellStyle.Font.Bold = true;
                worksheet.Range[startRow, 1, startRow, col].CellStyle.ColorIndex = ExcelKnownColors.Sky_blue;
                #endregion
                // Title

                worksheet.Range[1, 1].Text = LocalizationResourceManager.Current["ACTIVITYDETAILS_TITLE"];
                worksheet.Range[1, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                worksheet.Range[1, 1].CellStyle.Font.Bold = true;
                worksheet.Range[1, 1].CellStyle.Font.Size = 16;
                // The title cell spans from column 1 to the last header column.
                worksheet.Range[1, 1, 1, col].Merge();

                // Date
                worksheet.Range[2, 1].Text = LocalizationResourceManager.Current["COMMON_LABEL_FROMDATE"] + ": "
                                                                                                           + PelleNix.Utilities.DateTimeHelper
                                                                                                               .FormatDateTime(FromDate)

                                                                                                           + " " + LocalizationResourceManager.Current["COMMON_LABEL_TODATE"] + ": " + PelleNix.Utilities.DateTimeHelper.FormatDateTime(ToDate);
                worksheet.Range[2, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                worksheet.Range[2, 1, 2, col].Merge();

                // The plate comes from the selected vehicle, not from the rows.
                worksheet.Range[3, 1].Text =
                    LocalizationResourceManager.Current["COMMON_LABEL_VEHICLEPLATE"] + ": " + VehicleSelect.PrivateCode;
                worksheet.Range[3, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                worksheet.Range[3, 1, 3, col].Merge();

                // Each row restarts at column 1 and repeats the header's checks in the same order,
                // so values line up under their titles.
                for (int i = 0, count = exportData.Count; i < count; i++)
                {
                    startRow++;
                    col = 1;
                    //item number
                    worksheet.Range[startRow, col].Text = exportData[i].OrderNumber.ToString();
                   

                    if (settingColDate != null && settingColDate.Value)
                    {
                        col++;
                        worksheet.Range[startRow, col].Text = PelleNix.Utilities.DateTimeHelper.FormatOnlyDate(exportData[i].Date);
                    }


                    col++;
                    // Each time is formatted with hh\:mm, which gives hours and minutes separated
                    // by a colon.
                    worksheet.Range[startRow, col].Text = $"{exportData[i].StartTimes:hh\\:mm} - {exportData[i].EndTimes:hh\\:mm}";


                    if (settingColStart != null && settingColStart.Value)
                    {
                        col++;
                        // The 0.##### format shows up to five decimals and drops trailing zeros,
                        // e.g. 12.50 gives 12.5 and 3 gives 3.
                        worksheet.Range[startRow, col].Text = $"{exportData[i].StartFuel:0.#####}";
                    }

                    if (settingColEnd != null && settingColEnd.Value)
                    {
                        col++;
                        worksheet.Range[startRow, col].Text = $"{exportData[i].EndFuel:0.#####}";
                    }

                    if (settingColKhongTai != null && settingColKhongTai.Value)
                    {
                        col++;
                        worksheet.Range[startRow, col].Text = $"{exportData[i].LittersOfGas:0.#####}";
                    }

                    if (settingColTimeWoking != null && settingColTimeWoking.Value)
                    {
                        col++;
                        // For a TimeSpan, hh is the hours component 0–23, so whole days are not
                        // shown in this cell.
                        worksheet.Range[startRow, col].Text = $"{exportData[i].TotalTimes:hh\\:mm}";
                    }

                    if (settingColGPS != null && settingColGPS.Value)
                    {
                        col++;
                        worksheet.Range[startRow, col].Text = $"{exportData[i].TotalKm:0.#####}";
                    }

                    if (settingKmReal != null && settingKmReal.Value)
                    {
                        col++;
                        worksheet.Range[startRow, col].Text = $"{exportData[i].KmOfMechanical:0.#####}";
                    }

                    if (settingColType != null && settingColType.Value)
                    {
                        col++;
                        worksheet.Range[startRow, col].Text = exportData[i].NameType;
                    }

                    col++;
                    // The plate column is written for every row, as in the header.
                    worksheet.Range[startRow, col].Text = exportData[i].PrivateCode;

                    if (settingColNorms != null && settingColNorms.Value)
                    {
                        col++;
                        worksheet.Range[startRow, col].Text = $"{exportData[i].ConstantNorms:0.#####}";
                    }

                    if (settingColNorm != null && settingColNorm.Value)
                    {
                        col++;
                        worksheet.Range[startRow, col].Text = $"{exportData[i].Norms:0.#####}";
                    }

                    if (settingColAddStart != null && settingColAddStart.Value)
                    {
                        col++;
                        worksheet.Range[startRow, col].Text = exportData[i].StartAddress;
                    }

                    if (settingColAddEnd != null && settingColAddEnd.Value)
                    {
                        col++;
                        worksheet.Range[startRow, col].Text = exportData[i].EndAddress;
                    }

                    if (settingColDatatype != null && settingColDatatype.Value)
                    {
                        col++;
                        worksheet.Range[startRow, col].Text = exportData[i].DataTypeStr;
                    }



                }

                // The border spans from the header row to the last data row and out to the last
                // column written.
                worksheet.Range[4, 1, startRow, col].BorderAround();

                //Border kiểu excel
                worksheet.Range[4, 1, startRow, col]
                    .BorderInside(ExcelLineStyle.Thin, ExcelKnownColors.Black_custom);


                //Footer
                startRow = startRow + 1;

                #region FooterSummary

                // The summary row restarts at column 1 and advances col past columns without a
                // total, mirroring part of the header order.
                col = 1;
                if (settingColDate != null && settingColDate.Value)
                {
                    col++;
                   
                }

                if (settingColStart != null && settingColStart.Value)
                {
                    col++;
                }

                if (settingColEnd != null && settingColEnd.Value)
                {
                    col++;
                }

                if (settingColKhongTai != null && settingColKhongTai.Value)
                {
                    col++;
                    // The fuel total is rounded to two decimals.
                    worksheet.Range[startRow, col + 1].Text = Math.Round(exportData.Sum(x => x.LittersOfGas), 2) + "";
                }


                col++;
                if (settingColTimeWoking != null && settingColTimeWoking.Value)
                {
                    col++;
                    // Ticks are summed into one TimeSpan so days are kept in the total before
                    // FormatTimeSpan24h formats it.
                    worksheet.Range[startRow, col].Text =
                        PelleNix.Utilities.DateTimeHelper.FormatTimeSpan24h(new TimeSpan(exportData.Sum(x => x.TotalTimes.Ticks)));
                }

                if (settingColGPS != null && settingColGPS.Value)
                {
                    col++;
                    // The kilometre total is rounded to two decimals.
                    worksheet.Range[startRow, col].Text = Math.Round(exportData.Sum(x => x.TotalKm), 2) + "";
                }

                if (settingKmReal != null && settingKmReal.Value)
                {
                    col++;
                    // Mechanical kilometres are rounded to one decimal, then formatted with up to
                    // five, e.g. 120.46 gives 120.5.
                    worksheet.Range[startRow, col].Text =
                        $"{Math.Round(exportData.Sum(x => x.KmOfMechanical), 1):0.#####}";
                }

                if (settingColType != null && settingColType.Value)
                {
                    col++;
                }

                col++;
                if (settingColNorms != null && settingColNorms.Value)
                {
                    col++;
                    // Only rows with TotalKm above 0 are averaged, then the mean is rounded to a
                    // whole number, e.g. 7.4 and 8.0 give 7.7 and then 8.
                    worksheet.Range[startRow, col].Text = (int)Math.Round(exportData
                        .Where(item => item.TotalKm > 0).Average(x => x.ConstantNorms))   + "";
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Errors are logged with this method's name and swallowed, so the caller gets no
                // exception.
                Logger.WriteError(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// RelayCommand generates a PushReportDetailCommand that calls this with the tapped row.
        /// </summary>
        [RelayCommand]
        private void PushReportDetail(ActivityDetailsResponse obj)
        {
            SafeExecute(async () =>
            {
                // The whole row object is passed under the key ReportDetail to the detail page;
                // the navigation runs inside SafeExecute.
                await _navigationService.NavigateAsync("ActivityDetailsRowPage",
                    new NavigationParameters() { { "ReportDetail", obj } });
            });
        }
    }
}
