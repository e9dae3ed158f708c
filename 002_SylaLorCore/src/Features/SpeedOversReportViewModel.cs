/*
 * Builds a speed-over report for one selected vehicle, a date range and a speed threshold: it
 * fetches rows, numbers them, shows totals and writes them to an Excel worksheet. SearchDataReport
 * runs the service call through RunOnBackground, and its callback fills ListDatas and PageCount,
 * then fills or resets the summary columns. The Speed threshold goes out through SetViewFilter's
 * FilterParameter and comes back through DisplayFilter. Column visibility comes from
 * SettingColumns, which is loaded from stored show/hide rows or seeded by AddListSettingDB. The
 * Excel writer checks the same settings for each optional column, so headers and cells stay
 * aligned.
 */
using System.Collections.ObjectModel;
using System.Reflection;
using PelleNix.Core.Extension;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Utilities;
using PelleNix.Utilities.Logger;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Entities.ResponseEntity.Report.Base;
using Syncfusion.XlsIO;

namespace SylaLor.Core.Features;

public partial class SpeedOversReportViewModel : ReportGpsViewModelBase
{
    #region Field

    /// <summary>
    /// Rows from the last search. The collection is replaced with a new one on each search and each
    /// company change, never edited in place.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<SpeedOversResponse> listDatas;
    /// <summary>
    /// Threshold sent to the service as VelocityMax. It is reset to 0 on a company change, restored
    /// by DisplayFilter and printed in the Excel filter line.
    /// </summary>
    [ObservableProperty]
    private int speed;

    #endregion
    #region Property

    public override MenuKeyEnums MenuKey { get; set; } = MenuKeyEnums.REPORT_SPEED_OVER;
    /// <summary>
    /// Picks which stored show/hide rows belong to this report. DisplayColumnHide queries by it,
    /// and AddListSettingDB writes it into every seeded row.
    /// </summary>
    public override int ShowHideColumnTableID { get; set; } = 4;
    #endregion
    #region Constructor

    public SpeedOversReportViewModel(ViewModelBaseServices baseServices) : base(baseServices)
    {
        // Whether the export button is enabled is decided once, at construction, from the
        // permission check.
        IsEnableButtonExcell = CheckPermision(107);
    }

    #endregion
    /// <summary>
    /// The base handling runs first, then the rows and the threshold from the previous company are
    /// discarded.
    /// </summary>
    protected override void OnCompanyChanged(int companyID)
    {
        base.OnCompanyChanged(companyID);
        ListDatas = new();
        Speed = 0;
    }
    public override void SearchDataReport()
    {
        // The request carries only the selected vehicle's ID, as a string. The first lambda runs
        // in the background and the second one handles its response.
        RunOnBackground(() => _reportService.GetListSpeedOversReport(new SpeedOversRequest
        {
            VehicleIDs = VehicleSelect.VehicleId.ToString(),
            CompanyID = CurrentUserGoto.CompanyID,
            FromDate = FromDate,
            ToDate = ToDate,
            PageIndex = PageIndex,
            PageSize = PageSize,
            VelocityMax = Speed
        }), response =>
        {
            // PageCount is cleared before the data check, so an empty or null response leaves it
            // at zero and also clears ListDatas and the summary values.
            PageCount = 0;
            // A null response, null data or zero rows all take the else branch.
            if (response != null && response.data != null && response.data.Count > 0)
            {
                // Numbers rows by their position in this response, starting at 1, and writes the
                // number into the response objects themselves. Each search restarts the numbering
                // at 1.
                ListDatas = response.data.Select((item, i) =>
                {
                    item.OrderNumber = i + 1;
                    return item;
                }).ToObservableCollection();
                // Pages are counted in groups of 10 returned rows, whatever PageSize is. For
                // example, 25 rows gives ceil(2.5) = 3 and 10 rows gives 1.
                PageCount = (int)Math.Ceiling(ListDatas.Count / 10.0);
                #region Summary

                SetSummaryValues();
                #endregion
            }
            else
            {
                ListDatas = new();
                // With no rows, the summary columns are rebuilt without values.
                SetupSummaryColumn();
            }
        });
    }
    #region Action

    /// <summary>
    /// The generated PushReportDetailCommand passes the tapped row to the detail page under the
    /// "ReportDetail" key.
    /// </summary>
    [RelayCommand]
    private void PushReportDetail(SpeedOversResponse obj)
    {
        SafeExecute(async () =>
        {
            await _navigationService.NavigateAsync(nameof(SpeedOversDetailReportPage), new NavigationParameters
            {
                {"ReportDetail", obj }
            }, false);
        });

    }

    #endregion
    public override void SetSummaryValues()
    {
        // With a null or empty list, nothing is written.
        if (ListDatas is not null && ListDatas.Any())
        {
            #region Tổng thời gian quá tốc độ
            const string colum1 = "SPEEDOVERS_LABEL_SPEEDOVERTOTALTIME";
            // Sums the seconds of every row, rounds to 2 decimals and appends the localized unit.
            // For example, 12.5 + 7.25 shows "19.75" plus the second label. The key must match a
            // ShowHideColumnKey added in SetupSummaryColumn.
            SetSummaryColumnValue(colum1, $"{Math.Round(ListDatas.Sum(col => col.SpeedOverTotalTime), 2)} {LocalizationResourceManager.Current["COMMON_LABEL_SECOND"]}");
            #endregion
            #region Tổng quãng đường quá tốc độ
            const string colum2 = "SPEEDOVERS_LABEL_SPEEDOVERDISTANCE";
            // Same as above for distance, in meters.
            SetSummaryColumnValue(colum2, $"{Math.Round(ListDatas.Sum(col => col.SpeedOverDistance), 2)} {LocalizationResourceManager.Current["COMMON_LABEL_METER"]}");
            #endregion
        }
    }
    public override void SetupSummaryColumn()
    {
        // Clearing first keeps repeated calls from adding duplicate entries.
        SummaryColumns.Clear();
        #region Tổng thời gian quá tốc độ
        // ShowHideColumnKey reuses the column setting key, which ties each total to the visibility
        // of its column.
        SummaryColumns.Add(new SummaryColumn
        {
            ShowHideColumnKey = "SPEEDOVERS_LABEL_SPEEDOVERTOTALTIME",
            DisplayName = LocalizationResourceManager.Current["SPEEDOVERS_SUM_SPEEDOVERTOTALTIME"]
        });
        #endregion
        #region Tổng quãng đường quá tốc độ
        SummaryColumns.Add(new SummaryColumn
        {
            ShowHideColumnKey = "SPEEDOVERS_LABEL_SPEEDOVERDISTANCE",
            DisplayName = LocalizationResourceManager.Current["SPEEDOVERS_SUM_SPEEDOVERDISTANCE"]
        }); 
        #endregion
    }
    public override void SetViewFilter()
    {
        base.SetViewFilter();
        // FilterParameter stores Speed under the key "Speed", which is the key DisplayFilter looks
        // for.
        FilterView = new SpeedOversReportFilter();
        FilterParameter = new()
        {
            new() { Key = "Speed", ValueFilter = Speed }
        };
    }
    public override void DisplayFilter(List<ReportFilterParameter> obj)
    {
        base.DisplayFilter(obj);
        foreach (var item in obj)
        {
            if (item.Key == "Speed")
            {
                // The value is parsed from its string form, so a non-integer value makes int.Parse
                // throw. Keys other than "Speed" are ignored here.
                Speed = int.Parse(item.ValueFilter.ToString());
            }
        }
    }
    public override void DisplayColumnHide()
    {
        base.DisplayColumnHide();
        // Stored rows for this report table in the current language.
        var columnDB = _showHideColumnService.Find(r => r.IDTable == ShowHideColumnTableID && r.LanguageID == _settingsService.CurrentLanguage.Id).ToList();
        if (columnDB is not null && columnDB.Count > 0)
        {
            foreach (var item in columnDB)
            {
                // Titles are recomputed from the localization keys on each load.
                item.Title = LocalizationResourceManager.Current[item.Key];
            }
            SettingColumns = columnDB.ToObservableCollection<ShowHideColumnResponse>();
        }
        else
        {
            // When nothing is stored, the defaults are seeded and persisted.
            AddListSettingDB();
        }
    }
    private void AddListSettingDB()
    {
        // Six default columns, all visible. Their keys are the ones the summary and the Excel
        // writer look up.
        List<ShowHideColumnResponse> listSetting = new()
        {
            new() { IDTable = this.ShowHideColumnTableID, Id = 1, Key = "SPEEDOVERS_LABEL_STARTTIME", Value = true, IsEnable = false },
            new() { IDTable = this.ShowHideColumnTableID, Id = 2, Key = "SPEEDOVERS_LABEL_SPEEDOVERTOTALTIME", Value = true, IsEnable = true },
            new() { IDTable = this.ShowHideColumnTableID, Id = 3, Key = "SPEEDOVERS_LABEL_SPEEDOVERDISTANCE", Value = true, IsEnable = false },
            new() { IDTable = this.ShowHideColumnTableID, Id = 4, Key = "SPEEDOVERS_LABEL_VMAX", Value = true, IsEnable = true },
            new() { IDTable = this.ShowHideColumnTableID, Id = 5, Key = "SPEEDOVERS_LABEL_STARTLONGITUDE", Value = true, IsEnable = true },
            new() { IDTable = this.ShowHideColumnTableID, Id = 6, Key = "SPEEDOVERS_LABEL_ENDLONGITUDE", Value = true, IsEnable = true }
        };
        // Persisted so that a later DisplayColumnHide finds these rows and does not seed them
        // again.
        _showHideColumnService.AddRange(listSetting);
        foreach (var item in listSetting)
        {
            item.Title = LocalizationResourceManager.Current[item.Key];
        }
        SettingColumns = listSetting.ToObservableCollection();
    }
    public override void ExportDataToExcel()
    {
        base.ExportDataToExcel();
        // The using block disposes the HUDService when the export ends, on the success, error and
        // no-data paths alike.
        using (new HUDService(""))
        {
            var listData = ListDatas;
            if (listData is not null && listData.Count > 0)
            {
                // The success or error message depends on the boolean that FillDataToExcell
                // returns.
                if (FillDataToExcell(listData))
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
                // With no rows, nothing is exported and only the message is shown.
                _displayMessage.ShowMessageError("Không có dữ liệu", CountMinutesShowMessageReport);
            }
        }
    }
    /// <summary>
    /// Rows 1–3 hold the title, the date range and the filter text. Row 4 holds the headers, data
    /// starts at row 5 and a totals row follows. Columns 1–3 are fixed (row number, plate, start
    /// time), and each optional column follows in a fixed order only when its setting's Value is
    /// true.
    /// </summary>
    public override void FillDataTableExcell<TResult>(IList<TResult> data, ref IWorksheet worksheet)
    {
        try
        {
            // If data is not this collection type, dataSource is null and indexing throws, which
            // the catch below logs.
            var dataSource = data as ObservableCollection<SpeedOversResponse>;
            int row = 4; // Starting row
            int column = 1; // Starting column

            // Headers
            worksheet.Range[row, column++].Text = LocalizationResourceManager.Current["COMMON_REPORT_ROWNUMBER"];
            worksheet.Range[row, column++].Text = LocalizationResourceManager.Current["COMMON_LABEL_VEHICLEPLATE"];
            // column stays on the start-time cell, and each optional block advances it before
            // writing. It ends on the last header column: with only VMAX hidden, it ends at 7.
            worksheet.Range[row, column].Text = LocalizationResourceManager.Current["SPEEDOVERS_LABEL_STARTTIME"];
            if (SettingColumns.Any(c => c.Key == "SPEEDOVERS_LABEL_SPEEDOVERTOTALTIME" && c.Value))
            {
                column++;
                worksheet.Range[row, column].Text = LocalizationResourceManager.Current["SPEEDOVERS_LABEL_SPEEDOVERTOTALTIME"];
            }
            if (SettingColumns.Any(c => c.Key == "SPEEDOVERS_LABEL_SPEEDOVERDISTANCE" && c.Value))
            {
                column++;
                worksheet.Range[row, column].Text = LocalizationResourceManager.Current["SPEEDOVERS_LABEL_SPEEDOVERDISTANCE"];
            }
            if (SettingColumns.Any(c => c.Key == "SPEEDOVERS_LABEL_VMAX" && c.Value))
            {
                column++;
                worksheet.Range[row, column].Text = LocalizationResourceManager.Current["SPEEDOVERS_LABEL_VMAX"];
            }
            if (SettingColumns.Any(c => c.Key == "SPEEDOVERS_LABEL_STARTLONGITUDE" && c.Value))
            {
                column++;
                worksheet.Range[row, column].Text = LocalizationResourceManager.Current["SPEEDOVERS_LABEL_STARTLONGITUDE"];
            }
            if (SettingColumns.Any(c => c.Key == "SPEEDOVERS_LABEL_ENDLONGITUDE" && c.Value))
            {
                column++;
                worksheet.Range[row, column].Text = LocalizationResourceManager.Current["SPEEDOVERS_LABEL_ENDLONGITUDE"];
            }
            // Styles the header row from column 1 to the last column used.
            worksheet.Range[row, 1, row, column].CellStyle.Font.Bold = true;
            worksheet.Range[row, 1, row, column].CellStyle.ColorIndex = ExcelKnownColors.Sky_blue;

            worksheet.Range[1, 1].Text = LocalizationResourceManager.Current["SPEEDOVERS_LABEL_TITLE"];
            worksheet.Range[1, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
            worksheet.Range[1, 1].CellStyle.Font.Bold = true;
            worksheet.Range[1, 1].CellStyle.Font.Size = 16;
            // The title is merged across the same width as the headers.
            worksheet.Range[1, 1, 1, column].Merge();

            //Provide filter data
            worksheet.Range[2, 1].Text = LocalizationResourceManager.Current["COMMON_LABEL_FROMDATE"] + ": "
                + DateTimeHelper.FormatDateTime(FromDate)
                + " " + LocalizationResourceManager.Current["COMMON_LABEL_TODATE"]
                + ": " + DateTimeHelper.FormatDateTime(ToDate);

            worksheet.Range[2, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
            worksheet.Range[2, 1, 2, column].Merge();

            // The third line shows the selected plate and the speed threshold.
            var filterText = LocalizationResourceManager.Current["COMMON_LABEL_VEHICLEPLATE"] + ": " + VehicleSelect.PrivateCode;
            filterText += "| " + LocalizationResourceManager.Current["SPEEDOVERS_FILTER_LABEL_VMAX"] + " " + Speed.ToString();
            worksheet.Range[3, 1].Text = filterText;
            worksheet.Range[3, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
            worksheet.Range[3, 1, 3, column].Merge();

            // Rows
            for (int i = 0; i < data.Count; i++)
            {
                row++;
                // Reset for each row. The data conditions repeat the header checks, so values land
                // under the matching headers.
                column = 1;
                worksheet.Range[row, column].Text = dataSource[i].OrderNumber.ToString();
                column++;
                worksheet.Range[row, column].Text = dataSource[i].PrivateCode.ToString();
                column++;
                worksheet.Range[row, column].Text = DateTimeHelper.FormatDateTime((dataSource[i].StartTime));
                if (SettingColumns.Any(c => c.Key == "SPEEDOVERS_LABEL_SPEEDOVERTOTALTIME" && c.Value))
                {
                    column++;
                    worksheet.Range[row, column].Text = dataSource[i].SpeedOverTotalTime.ToString();
                }
                if (SettingColumns.Any(c => c.Key == "SPEEDOVERS_LABEL_SPEEDOVERDISTANCE" && c.Value))
                {
                    column++;
                    worksheet.Range[row, column].Text = dataSource[i].SpeedOverDistance.ToString();
                }
                if (SettingColumns.Any(c => c.Key == "SPEEDOVERS_LABEL_VMAX" && c.Value))
                {
                    column++;
                    worksheet.Range[row, column].Text = dataSource[i].Vmax.ToString();
                }
                if (SettingColumns.Any(c => c.Key == "SPEEDOVERS_LABEL_STARTLONGITUDE" && c.Value))
                {
                    column++;
                    worksheet.Range[row, column].Text = dataSource[i].StartAddress;
                }
                if (SettingColumns.Any(c => c.Key == "SPEEDOVERS_LABEL_ENDLONGITUDE" && c.Value))
                {
                    column++;
                    worksheet.Range[row, column].Text = dataSource[i].EndAddress;
                }
            }
            // Borders span the header through the last data row, as wide as the last row's column
            // count.
            worksheet.Range[4, 1, row, column].BorderAround();
            worksheet.Range[4, 1, row, column].BorderInside(ExcelLineStyle.Thin, ExcelKnownColors.Black);

            // Totals go on the row right after the data. Starting at 3 puts time in column 4 when
            // shown and distance in the next column. Unlike the on-screen summary, these totals
            // are not rounded.
            row++;
            column = 3;
            if (SettingColumns.Any(c => c.Key == "SPEEDOVERS_LABEL_SPEEDOVERTOTALTIME" && c.Value))
            {
                column++;
                worksheet.Range[row, column].Text = dataSource.Sum(x => x.SpeedOverTotalTime).ToString();
            }
            if (SettingColumns.Any(c => c.Key == "SPEEDOVERS_LABEL_SPEEDOVERDISTANCE" && c.Value))
            {
                column++;
                worksheet.Range[row, column].Text = dataSource.Sum(x => x.SpeedOverDistance).ToString();
            }
        }
        catch (Exception ex)
        {
            // After logging, the method returns normally, so the caller sees no exception and the
            // worksheet may be only partly filled.
            Logger.WriteError(MethodBase.GetCurrentMethod().Name, ex);
        }
    }
}
