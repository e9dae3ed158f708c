/*
 * Runs the signal-loss report screen. It collects the loss type and a minimum loss in minutes,
 * queries the report service on a background task, numbers the returned rows and fills one summary
 * total. Column visibility is read from local show/hide storage for this table and the current
 * language; when nothing is stored, defaults are seeded. Export writes only the visible columns to
 * an Excel worksheet, with a title, date range, filter line, bordered table and total row.
 * ListDatas is the shared state: searches replace it, and the summary and export read it, while
 * SettingColumns must be filled before exporting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using PelleNix.Core.Extension;
using PelleNix.Core.Interfaces;
using PelleNix.Core.Models;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Utilities;
using PelleNix.Utilities.Logger;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Entities;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RealmEntity;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Entities.ResponseEntity.Report.Base;
using Syncfusion.XlsIO;

namespace SylaLor.Core.Features;

public partial class SignalLossViewModel : ReportGpsViewModelBase
{
    public SignalLossViewModel(ViewModelBaseServices baseServices) : base(baseServices)
    {
        // The Excel button state is set once at construction from the permission check for code
        // 172. It is not re-evaluated later.
        IsEnableButtonExcell = CheckPermision(172);
    }

    /// <summary>
    /// Rows from the last search. Each search replaces the whole collection rather than editing it.
    /// </summary>
    [ObservableProperty]
    ObservableCollection<SignalLossResponse>? listDatas;

    /// <summary>
    /// Sent to the service as MinuteLossSignal. A company change resets it to 5.
    /// </summary>
    [ObservableProperty]
    int minTimeLoss;

    public override MenuKeyEnums MenuKey { get; set; } = MenuKeyEnums.SignalLoss;

    /// <summary>
    /// Key 0 means all loss types. The key is converted to a byte for the request, so it must stay
    /// within 0 to 255.
    /// </summary>
    [ObservableProperty]
    ComboboxModel selectedSignalLossType = new()
    {
        Key = 0,
        Value = LocalizationResourceManager.Current["COMMON_LABEL_ALL"]
    };

    /// <summary>
    /// Keys 0, 1 and 2 must match the switch in FillDataTableExcell, which turns the key back into
    /// a label for the export's filter line. A new entry needs a matching case there.
    /// </summary>
    [ObservableProperty]
    List<ComboboxModel> listSignalLossTypes =
    [
        new ComboboxModel
        {
            Key = 0,
            Value = LocalizationResourceManager.Current["COMMON_LABEL_ALL"]
        },
        new ComboboxModel
        {
            Key = 1,
            Value = LocalizationResourceManager.Current["SIGNALLOSS_REPORT_COMBOBOX_GPS"]
        },
        new ComboboxModel
        {
            Key = 2,
            Value = LocalizationResourceManager.Current["SIGNALLOSS_REPORT_COMBOBOX_GSM"]
        }
    ];

    /// <summary>
    /// Selects this report's rows in the show/hide column store. Both the lookup in
    /// DisplayColumnHide and the defaults seeded by AddListSettingDB carry this ID.
    /// </summary>
    public override int ShowHideColumnTableID { get; set; } = 10;

    /// <summary>
    /// After the base handler runs, clears the results and restores the default filters: 5 minutes
    /// and all loss types.
    /// </summary>
    protected override void OnCompanyChanged(int companyID)
    {
        base.OnCompanyChanged(companyID);
        ListDatas = [];
        MinTimeLoss = 5;
        SelectedSignalLossType = new ComboboxModel()
        {
            Key = 0,
            Value = LocalizationResourceManager.Current["COMMON_LABEL_ALL"]
        };
    }

    /// <summary>
    /// Opens the detail page with the tapped row passed under the key "ReportDetail". The async
    /// navigation runs inside SafeExecute, so the command method itself stays synchronous.
    /// </summary>
    [RelayCommand]
    void PushReportDetail(SignalLossResponse? obj)
    {
        SafeExecute(async () =>
        {
            var navigationParameter = new NavigationParameters()
            {
                { "ReportDetail", obj }
            };
            await _navigationService.NavigateAsync("SignalLossDetailPage", navigationParameter);
        });
    }

    public override void SearchDataReport()
    {
        // The request is built inside the background delegate, so it reads the filter properties
        // at the moment the task runs. Only the selected vehicle's ID is sent, as a string.
        RunOnBackground<ResponseBase<List<SignalLossResponse>>>(async () =>
        {
            return await _reportService.GetSignalLossReport(new SignalLossRequest()
            {
                CompanyID = CurrentUserGoto.CompanyID,
                VehicleIDs = VehicleSelect.VehicleId.ToString(),
                FromDate = FromDate,
                ToDate = ToDate,
                MinuteLossSignal = MinTimeLoss,
                PageIndex = PageIndex,
                PageSize = PageSize,
                Type = Convert.ToByte(SelectedSignalLossType.Key)
            });
        }, (response) =>
        {
            // Results are reset before the response is checked. A null or empty response therefore
            // leaves an empty list and zero pages instead of the previous rows.
            PageCount = 0;
            ListDatas = [];
            if (response is not null && response.data is not null && response.data.Count > 0)
            {
                // Select with an index gives each row OrderNumber i + 1 in server order, so three
                // rows become 1, 2 and 3. The response items themselves are modified.
                ListDatas = response.data.Select((item, i) =>
                {
                    item.OrderNumber = i + 1;
                    return item;
                }).ToObservableCollection();
                // Row count divided by 10, rounded up: 23 rows give Math.Ceiling(2.3) = 3 pages.
                PageCount = (int)Math.Ceiling(ListDatas.Count / 10.0);
                // The summary is recomputed only when rows came back.
                SetSummaryValues();
            }
        });
    }

    /// <summary>
    /// Builds the filter panel and hands it the current values under string keys. DisplayFilter
    /// reads back the first two keys, so those strings must match in both methods.
    /// </summary>
    public override void SetViewFilter()
    {
        base.SetViewFilter();
        FilterView = new SignalLossFilter();
        FilterParameter =
        [
            new()
            {
                Key = "SelectedSignalLossType",
                ValueFilter = SelectedSignalLossType
            },
            new()
            {
                Key = "MinTimeLoss",
                ValueFilter = MinTimeLoss
            },
            new()
            {
                Key = "ListSignalLossTypes",
                ValueFilter = ListSignalLossTypes
            }
        ];
    }

    /// <summary>
    /// Adds the TotalTimes ticks of every row into one TimeSpan, e.g. 1h30m plus 45m gives 2h15m,
    /// then formats it with FormatTimeSpan24h. The key must equal the ShowHideColumnKey set in
    /// SetupSummaryColumn.
    /// </summary>
    public override void SetSummaryValues()
    {
        if (ListDatas is not null && ListDatas.Any())
        {
            var totalTimeLossSignal = DateTimeHelper.FormatTimeSpan24h(new TimeSpan(ListDatas.Sum(x => x.TotalTimes.Ticks)));
            SetSummaryColumnValue("SIGNALLOSS_REPORT_LABEL_SIGNALLOSSTIME", totalTimeLossSignal);
        }
    }

    /// <summary>
    /// Declares a single summary column. Its key matches the loss-time column, but its display name
    /// comes from a separate resource string.
    /// </summary>
    public override void SetupSummaryColumn()
    {
        SummaryColumns.Clear();
        SummaryColumns.Add(new SummaryColumn()
        {
            ShowHideColumnKey = "SIGNALLOSS_REPORT_LABEL_SIGNALLOSSTIME",
            DisplayName = LocalizationResourceManager.Current["SIGNALLOSS_REPORT_TOTALSIGNALLOSSTIME"]
        });
    }

    /// <summary>
    /// Copies the values returned by the filter panel back into the view model. The
    /// ListSignalLossTypes entry is ignored.
    /// </summary>
    public override void DisplayFilter(List<ReportFilterParameter> obj)
    {
        base.DisplayFilter(obj);
        foreach (var item in obj)
        {
            if (item.Key == "SelectedSignalLossType")
            {
                // The direct cast requires ValueFilter to be a ComboboxModel and throws otherwise.
                SelectedSignalLossType = (ComboboxModel)item.ValueFilter;
            }

            if (item.Key == "MinTimeLoss")
            {
                // The value is parsed from its string form, so a boxed int or numeric text both
                // work. Non-integer text throws a FormatException.
                MinTimeLoss = int.Parse(item.ValueFilter.ToString());
            }
        }
    }

    /// <summary>
    /// Loads this table's stored settings for the current language. Titles are re-localized on
    /// every load from each item's Key.
    /// </summary>
    public override void DisplayColumnHide()
    {
        base.DisplayColumnHide();
        var showHideColumn =
            _showHideColumnService.Find(r => r.IDTable == ShowHideColumnTableID &&
                                               r.LanguageID == _settingsService.CurrentLanguage.Id).ToList();
        if (showHideColumn != null && showHideColumn.Count > 0)
        {
            foreach (var item in showHideColumn)
            {
                item.Title = LocalizationResourceManager.Current[item.Key];
            }

            SettingColumns = showHideColumn.ToObservableCollection();
        }
        else
        {
            // With no stored rows for this table and language, defaults are written and used
            // instead.
            AddListSettingDB();
        }
    }

    /// <summary>
    /// Seeds six visible columns whose Ids 1 to 6 follow the export's column order. Start time is
    /// the only entry with IsEnable set to false.
    /// </summary>
    void AddListSettingDB()
    {
        var list = new List<ShowHideColumnResponse>();
        list.Add(new ShowHideColumnResponse()
        {
            IDTable = ShowHideColumnTableID,
            Id = 1,
            Key = "SIGNALLOSS_REPORT_LABEL_STARTTIME",
            Value = true,
            IsEnable = false,
        });
        list.Add(new ShowHideColumnResponse()
        {
            IDTable = ShowHideColumnTableID,
            Id = 2,
            Key = "SIGNALLOSS_REPORT_LABEL_ENDTIME",
            Value = true,
            IsEnable = true,
        });
        list.Add(new ShowHideColumnResponse()
        {
            IDTable = ShowHideColumnTableID,
            Id = 3,
            Key = "SIGNALLOSS_REPORT_LABEL_SIGNALLOSSTIME",
            Value = true,
            IsEnable = true,
        });
        list.Add(new ShowHideColumnResponse()
        {
            IDTable = ShowHideColumnTableID,
            Id = 4,
            Key = "SIGNALLOSS_REPORT_LABEL_ADDRESSSTART",
            Value = true,
            IsEnable = true,
        });
        list.Add(new ShowHideColumnResponse()
        {
            IDTable = ShowHideColumnTableID,
            Id = 5,
            Key = "SIGNALLOSS_REPORT_LABEL_ADDRESSEND",
            Value = true,
            IsEnable = true,
        });
        list.Add(new ShowHideColumnResponse()
        {
            IDTable = ShowHideColumnTableID,
            Id = 6,
            Key = "SIGNALLOSS_REPORT_LABEL_STATUS",
            Value = true,
            IsEnable = true,
        });
        // Rows are saved before their titles are filled in. Titles are then set on the same list
        // that is shown.
        _showHideColumnService.AddRange(list);
        foreach (var item in list)
        {
            item.Title = LocalizationResourceManager.Current[item.Key];
        }

        SettingColumns = list.ToObservableCollection();
    }

    /// <summary>
    /// Export runs only when the last search returned rows. The HUD is disposed when the method
    /// returns because of the using declaration.
    /// </summary>
    public override void ExportDataToExcel()
    {
        base.ExportDataToExcel();

        using var hud = new HUDService("");

        var data = ListDatas;
        if (data is not null && data.Count > 0)
        {
            // The fill result is a boolean. False shows the error message and true the success
            // message, both with the argument 5.
            var body = FillDataToExcell(data);
            if (body == false)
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

    /// <summary>
    /// Lays out the sheet: row 1 holds the title, row 2 the date range and row 3 the filter
    /// summary, each merged across the used columns. Row 4 holds headers, data starts at row 5, and
    /// a total row follows. Column 1 is the row number, and each visible column takes the next
    /// index.
    /// </summary>
    public override void FillDataTableExcell<TResult>(IList<TResult> data, ref IWorksheet worksheet)
    {
        try
        {
            // Rows are read through this cast, so data must be the
            // ObservableCollection<SignalLossResponse> that ExportDataToExcel passes.
            var list = data as ObservableCollection<SignalLossResponse>;
            int rowIndex = 4, columnIndex = 1;
            worksheet.Range[rowIndex, columnIndex].Text = LocalizationResourceManager.Current["COMMON_REPORT_ROWNUMBER"];

            if (SettingColumns.Any(c => c.Key == "SIGNALLOSS_REPORT_LABEL_STARTTIME" && c.Value == true))
            {
                columnIndex++;
                worksheet.Range[rowIndex, columnIndex].Text = LocalizationResourceManager.Current["SIGNALLOSS_REPORT_LABEL_STARTTIME"];
            }

            if (SettingColumns.Any(c => c.Key == "SIGNALLOSS_REPORT_LABEL_ENDTIME" && c.Value == true))
            {
                columnIndex++;
                worksheet.Range[rowIndex, columnIndex].Text = LocalizationResourceManager.Current["SIGNALLOSS_REPORT_LABEL_ENDTIME"];
            }

            if (SettingColumns.Any(c => c.Key == "SIGNALLOSS_REPORT_LABEL_SIGNALLOSSTIME" && c.Value == true))
            {
                columnIndex++;
                worksheet.Range[rowIndex, columnIndex].Text = LocalizationResourceManager.Current["SIGNALLOSS_REPORT_LABEL_SIGNALLOSSTIME"];
            }

            if (SettingColumns.Any(c => c.Key == "SIGNALLOSS_REPORT_LABEL_ADDRESSSTART" && c.Value == true))
            {
                columnIndex++;
                worksheet.Range[rowIndex, columnIndex].Text = LocalizationResourceManager.Current["SIGNALLOSS_REPORT_LABEL_ADDRESSSTART"];
            }

            if (SettingColumns.Any(c => c.Key == "SIGNALLOSS_REPORT_LABEL_ADDRESSEND" && c.Value == true))
            {
                columnIndex++;
                worksheet.Range[rowIndex, columnIndex].Text = LocalizationResourceManager.Current["SIGNALLOSS_REPORT_LABEL_ADDRESSEND"];
            }

            if (SettingColumns.Any(c => c.Key == "SIGNALLOSS_REPORT_LABEL_STATUS" && c.Value == true))
            {
                columnIndex++;
                worksheet.Range[rowIndex, columnIndex].Text = LocalizationResourceManager.Current["SIGNALLOSS_REPORT_LABEL_STATUS"];
            }

            // columnIndex now holds the last header column, which is 7 when all six columns are
            // visible. The title and filter rows are merged to this width, so they are written
            // after the headers.
            worksheet.Range[rowIndex, 1, rowIndex, columnIndex].CellStyle.Font.Bold = true;
            worksheet.Range[rowIndex, 1, rowIndex, columnIndex].CellStyle.ColorIndex = ExcelKnownColors.Sky_blue;

            worksheet.Range[1, 1].Text = LocalizationResourceManager.Current["SIGNALLOSS_REPORT_TITLE"];
            worksheet.Range[1, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
            worksheet.Range[1, 1].CellStyle.Font.Bold = true;
            worksheet.Range[1, 1].CellStyle.Font.Size = 16;
            worksheet.Range[1, 1, 1, columnIndex].Merge();

            var textDate = $"{LocalizationResourceManager.Current["COMMON_LABEL_FROMDATE"]}: {DateTimeHelper.FormatDateTime(FromDate)} {LocalizationResourceManager.Current["COMMON_LABEL_TODATE"]}: {DateTimeHelper.FormatDateTime(ToDate)}";
            worksheet.Range[2, 1].Text = textDate;
            worksheet.Range[2, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
            worksheet.Range[2, 1, 2, columnIndex].Merge();

            var valueGeneral = LocalizationResourceManager.Current["COMMON_LABEL_VEHICLEPLATE"] + ": " + VehicleSelect.PrivateCode + "| "
                    + LocalizationResourceManager.Current["SIGNALLOSS_REPORT_COMBOBOX_TITLE"] + ": ";

            var typeLossString = string.Empty;
            // Maps the selected key back to the same localized label the combobox uses. Any key
            // other than 0 to 2 leaves an empty type text.
            switch ((int)SelectedSignalLossType.Key)
            {
                case 0:
                    typeLossString = LocalizationResourceManager.Current["COMMON_LABEL_ALL"];
                    break;
                case 1:
                    typeLossString = LocalizationResourceManager.Current["SIGNALLOSS_REPORT_COMBOBOX_GPS"];
                    break;
                case 2:
                    typeLossString = LocalizationResourceManager.Current["SIGNALLOSS_REPORT_COMBOBOX_GSM"];
                    break;
            }
            valueGeneral += typeLossString + "| "
                           + LocalizationResourceManager.Current["SIGNALLOSS_REPORT_PLACEHOLDER_MINUTESLOSS"] + " " + MinTimeLoss;

            worksheet.Range[3, 1].Text = valueGeneral;
            worksheet.Range[3, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
            worksheet.Range[3, 1, 3, columnIndex].Merge();

            // Each data row repeats the header's visibility checks in the same order, so every
            // cell stays under its header.
            for (int i = 0; i < data.Count; i++)
            {
                rowIndex++;
                columnIndex = 1;

                worksheet.Range[rowIndex, columnIndex].Text = list[i].OrderNumber.ToString();

                if (SettingColumns.Any(c => c.Key == "SIGNALLOSS_REPORT_LABEL_STARTTIME" && c.Value == true))
                {
                    columnIndex++;
                    worksheet.Range[rowIndex, columnIndex].Text = DateTimeHelper.FormatDateTime(list[i].StartTime);
                }

                if (SettingColumns.Any(c => c.Key == "SIGNALLOSS_REPORT_LABEL_ENDTIME" && c.Value == true))
                {
                    columnIndex++;
                    worksheet.Range[rowIndex, columnIndex].Text = DateTimeHelper.FormatDateTime(list[i].EndTime);
                }

                if (SettingColumns.Any(c => c.Key == "SIGNALLOSS_REPORT_LABEL_SIGNALLOSSTIME" && c.Value == true))
                {
                    columnIndex++;
                    worksheet.Range[rowIndex, columnIndex].Text = DateTimeHelper.FormatTimeSpan24h(list[i].TotalTimes);
                }

                if (SettingColumns.Any(c => c.Key == "SIGNALLOSS_REPORT_LABEL_ADDRESSSTART" && c.Value == true))
                {
                    columnIndex++;
                    worksheet.Range[rowIndex, columnIndex].Text = list[i].StartAddress;
                }

                if (SettingColumns.Any(c => c.Key == "SIGNALLOSS_REPORT_LABEL_ADDRESSEND" && c.Value == true))
                {
                    columnIndex++;
                    worksheet.Range[rowIndex, columnIndex].Text = list[i].EndAddress;
                }

                if (SettingColumns.Any(c => c.Key == "SIGNALLOSS_REPORT_LABEL_STATUS" && c.Value == true))
                {
                    columnIndex++;
                    worksheet.Range[rowIndex, columnIndex].Text = list[i].Status;
                }

            }

            // Borders run from the header row to the last written row. With no data rows, rowIndex
            // is still 4 and only the header is boxed.
            worksheet.Range[4, 1, rowIndex, columnIndex].BorderAround();
            worksheet.Range[4, 1, rowIndex, columnIndex].BorderInside(ExcelLineStyle.Thin, ExcelKnownColors.Black);

            // Counts the visible columns that precede loss time so the total lands under that
            // column. With start and end time visible, the total goes to column 4.
            rowIndex++;
            columnIndex = 1;
            if (SettingColumns.Any(c => c.Key == "SIGNALLOSS_REPORT_LABEL_STARTTIME" && c.Value == true))
            {
                columnIndex++;
            }
            if (SettingColumns.Any(c => c.Key == "SIGNALLOSS_REPORT_LABEL_ENDTIME" && c.Value == true))
            {
                columnIndex++;
            }

            if (SettingColumns.Any(c => c.Key == "SIGNALLOSS_REPORT_LABEL_SIGNALLOSSTIME" && c.Value == true))
            {
                columnIndex++;
                // Same tick sum as SetSummaryValues, but computed over the rows passed in.
                worksheet.Range[rowIndex, columnIndex].Text = DateTimeHelper.FormatTimeSpan24h(new TimeSpan(list.Sum(x => x.TotalTimes.Ticks)));
            }
        }
        catch (Exception ex)
        {
            // Exceptions are logged under this method's name and swallowed. The caller gets no
            // signal, and the worksheet keeps whatever had been written before the failure.
            Logger.WriteError(MethodBase.GetCurrentMethod().Name, ex);
        }
    }
}
