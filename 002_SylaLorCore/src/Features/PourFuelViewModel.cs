/*
 * Loads, shows and exports a fuel-change report for one vehicle, filtered by date range, fuel
 * status and a liters value. SearchDataReport sends the current filter fields to the report
 * service, numbers and labels the rows it gets back, and then refreshes the page count and the
 * summary total. Column visibility comes from stored show/hide settings; if there are none, four
 * defaults are seeded. The Excel export and the on-screen summary both read ListDatas and
 * SettingColumns, so both depend on the last search and on the loaded column settings. The filter
 * popup exchanges values with this view model through string-keyed parameters.
 */
using PelleNix.Core.Extension;
using PelleNix.Core.Interfaces;
using PelleNix.Core.Models;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Utilities;
using PelleNix.Utilities.Logger;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Entities.Base;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Entities.ResponseEntity.Report.Base;
using Syncfusion.XlsIO;
using System.Collections.ObjectModel;
using System.Reflection;

namespace SylaLor.Core.Features;
public partial class PourFuelViewModel : ReportGpsViewModelBase
{
    [ObservableProperty]
    private ObservableCollection<PourFuelReportResponse> listDatas;

    [ObservableProperty]
    private ComboboxModel selectedFuelStatus = new ComboboxModel() { Key = (int)FuelStatusEnum.ADDFUEL, Value = LocalizationResourceManager.Current["POURFUEL_LABEL_POUR"] };

    [ObservableProperty]
    private List<ComboboxModel> listFuelStatuss = new List<ComboboxModel>
                {
                    new ComboboxModel { Key = (int)FuelStatusEnum.ADDFUEL, Value = LocalizationResourceManager.Current["POURFUEL_LABEL_POUR"] },
                    new ComboboxModel { Key = (int)FuelStatusEnum.OILLEAKAGE, Value = LocalizationResourceManager.Current["POURFUEL_LABEL_SUCK"] },
                    new ComboboxModel { Key = (int)FuelStatusEnum.SUSPECTADDFUEL, Value = LocalizationResourceManager.Current["POURFUEL_LABEL_POURSUS"] },
                    new ComboboxModel { Key = (int)FuelStatusEnum.SUSPECTOILLEAKAGE, Value = LocalizationResourceManager.Current["POURFUEL_LABEL_SUCKSUS"] },
                };

    [ObservableProperty]
    private int liters;

    public override int ShowHideColumnTableID { get; set; } = (int)ShowHideColumnTable.PourFuelReport;
    public override MenuKeyEnums MenuKey { get; set; } = MenuKeyEnums.PourFuelKey;

    public PourFuelViewModel(ViewModelBaseServices baseServices) : base(baseServices)
    {
        // The Excel button is enabled only when the user holds the pour-fuel export permission.
        IsEnableButtonExcell = CheckPermision((int)KeyEnum.REPORT_POURFUEL_EXPORT);
    }

    protected override void OnCompanyChanged(int companyID)
    {
        base.OnCompanyChanged(companyID);
        ListDatas = new ObservableCollection<PourFuelReportResponse>();
        // Resets the filter to the ALL status, which none of the switches below map to a label, so
        // rows found under it get an empty FuelStatus.
        SelectedFuelStatus = new ComboboxModel() { Key = (int)FuelStatusEnum.ALL, Value = LocalizationResourceManager.Current["COMMON_LABEL_ALL"] };
        Liters = 0;
    }

    public override void SearchDataReport()
    {
        // The request covers only the single selected vehicle; its id is sent as a string in
        // VehicleIDs.
        RunOnBackground(async () => await _reportService.GetPourFuelReport(new PourFuelReportRequest()
        {
            VehicleIDs = VehicleSelect.VehicleId.ToString(),
            CompanyID = CurrentUserGoto.CompanyID,
            FromDate = FromDate,
            ToDate = ToDate,
            PageIndex = PageIndex,
            PageSize = PageSize,
            NumberOfLitter = Liters,
            SearchType = (int)SelectedFuelStatus.Key,
        }), response =>
        {
            // PageCount and ListDatas are reset before the check, so a null or empty response leaves
            // the page count at 0 with no rows.
            PageCount = 0;
            ListDatas = new ObservableCollection<PourFuelReportResponse>();
            // A null response, a null data list or an empty data list all leave the reset state
            // from above in place.
            if (response != null && response.data != null && response.data.Count > 0)
            {
                string status = string.Empty;
                // The status text comes from the filter, not from each row, so every row in one
                // result gets the same label.
                switch ((FuelStatusEnum)SelectedFuelStatus.Key)
                {
                    case FuelStatusEnum.ADDFUEL:
                        status = LocalizationResourceManager.Current["POURFUEL_LABEL_POUR"];
                        break;
                    case FuelStatusEnum.OILLEAKAGE:
                        status = LocalizationResourceManager.Current["POURFUEL_LABEL_SUCK"];
                        break;
                    case FuelStatusEnum.SUSPECTADDFUEL:
                        status = LocalizationResourceManager.Current["POURFUEL_LABEL_POURSUS"];
                        break;
                    case FuelStatusEnum.SUSPECTOILLEAKAGE:
                        status = LocalizationResourceManager.Current["POURFUEL_LABEL_SUCKSUS"];
                        break;
                    default:
                        break;
                }
                // The Select lambda changes the response items in place, giving 1-based order
                // numbers and the status label. ToObservableCollection enumerates the sequence, so
                // these changes stay on the shared item objects.
                ListDatas = response.data.Select((item, i) =>
                {
                    item.OrderNumber = i + 1;
                    item.FuelStatus = status;
                    return item;
                }).ToObservableCollection();
                ListDatas = response.data.ToObservableCollection();
                // Counts pages of 10 rows from the row count, for example 23 rows give
                // Math.Ceiling(2.3) = 3.
                PageCount = (int)Math.Ceiling(ListDatas.Count / 10d);

                SetSummaryValues();
            }
        }, null);
    }

    [RelayCommand]
    private void PushReportDetail(PourFuelReportResponse obj)
    {
        SafeExecute(async () =>
        {
            // Copies the plate of the selected vehicle onto the row before it is passed to the
            // detail page under the "ReportDetail" key.
            obj.VehiclePlate = VehicleSelect?.VehiclePlate;
            await _navigationService.NavigateAsync(nameof(PourFuelDetailPage), new NavigationParameters()
                        {
                            { "ReportDetail",obj }
                        });
        });
    }


    public override void DisplayColumnHide()
    {
        base.DisplayColumnHide();

        // Reads the settings stored for this report table in the current language.
        var data = _showHideColumnService
            .Find(r => r.IDTable == ShowHideColumnTableID && r.LanguageID == _settingsService.CurrentLanguage.Id)
            .ToList();

        if (data != null && data.Count > 0)
        {
            foreach (var d in data)
            {
                // Titles are localized from each setting's Key at load time.
                d.Title = LocalizationResourceManager.Current[d.Key];
            }
            SettingColumns = data.ToObservableCollection();
        }
        else
        {
            // With no stored settings, defaults are created and stored instead.
            AddListSettingDB();
        }
    }

    private void AddListSettingDB()
    {
        List<ShowHideColumnResponse> listAdd = new List<ShowHideColumnResponse>();

        // Time and total-change are seeded with IsEnable false, while status and address are
        // seeded with IsEnable true; all four start visible.
        listAdd.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = (int)ShowHideColumnPourFuelReport.Time, Key = "POURFUEL_LABEL_TIME", Value = true, IsEnable = false });
        listAdd.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = (int)ShowHideColumnPourFuelReport.TotalPour, Key = "POURFUEL_LABEL_CHANGINGFUEL", Value = true, IsEnable = false });
        listAdd.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = (int)ShowHideColumnPourFuelReport.FuelStatus, Key = "POURFUEL_LABEL_STATUS", Value = true, IsEnable = true });
        listAdd.Add(new ShowHideColumnResponse { IDTable = ShowHideColumnTableID, Id = (int)ShowHideColumnPourFuelReport.Location, Key = "POURFUEL_LABEL_ADDRESS", Value = true, IsEnable = true });

        // The defaults are stored before titles are assigned, so Title is set on the returned
        // objects afterward.
        _showHideColumnService.AddRange(listAdd);
        foreach (var d in listAdd)
        {
            d.Title = LocalizationResourceManager.Current[d.Key];
        }
        SettingColumns = listAdd.ToObservableCollection();
    }

    public override void ExportDataToExcel()
    {
        base.ExportDataToExcel();
        // Wraps the export in a HUDService that is disposed when the block ends, including on the
        // early return.
        using (var hud = new HUDService(""))
        {
            var data = ListDatas;
            if (data != null && data.Count > 0)
            {
                // A false result from the export shows the error message and returns before the
                // success message.
                if (!FillDataToExcell(data))
                {
                    _displayMessage.ShowMessageError("Lỗi xuất excel", 5);
                    return;
                }
                _displayMessage.ShowMessageSuccess("Xuất excel thành công", 5);
            }
            else
            {
                _displayMessage.ShowMessageError("Không có dữ liệu", CountMinutesShowMessageReport);
            }
        }
    }

    public override void FillDataTableExcell<TResult>(IList<TResult> data, ref IWorksheet worksheet)
    {
        try
        {
            // If data is not an ObservableCollection of this row type, list is null and the first
            // use of list throws into the catch below.
            var list = data as ObservableCollection<PourFuelReportResponse>;
            // The header goes on row 4, because rows 1 to 3 are filled with the title, the date
            // range and the subtitle.
            int row = 4, col = 1;

            // header
            worksheet.Range[row, col].Text = LocalizationResourceManager.Current["COMMON_REPORT_ROWNUMBER"];
            col++;
            worksheet.Range[row, col].Text = LocalizationResourceManager.Current["POURFUEL_LABEL_TIME"];
            // The time column is always written; each optional column is added only if its setting
            // is visible, so col ends on the last header column.
            if (SettingColumns.Any(c => c.Key == "POURFUEL_LABEL_CHANGINGFUEL" && c.Value == true))
            {
                col++;
                worksheet.Range[row, col].Text = LocalizationResourceManager.Current["POURFUEL_LABEL_CHANGINGFUEL"];
            }
            if (SettingColumns.Any(c => c.Key == "POURFUEL_LABEL_STATUS" && c.Value == true))
            {
                col++;
                worksheet.Range[row, col].Text = LocalizationResourceManager.Current["POURFUEL_LABEL_STATUS"];
            }
            if (SettingColumns.Any(c => c.Key == "POURFUEL_LABEL_ADDRESS" && c.Value == true))
            {
                col++;
                worksheet.Range[row, col].Text = LocalizationResourceManager.Current["POURFUEL_LABEL_ADDRESS"];
            }
            // Bold and color cover columns 1 through the final col, the full width of the header.
            worksheet.Range[row, 1, row, col].CellStyle.Font.Bold = true;
            worksheet.Range[row, 1, row, col].CellStyle.ColorIndex = ExcelKnownColors.Sky_blue;

            // Title
            worksheet.Range[1, 1].Text = LocalizationResourceManager.Current["POURFUEL_TITLE"];
            worksheet.Range[1, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
            worksheet.Range[1, 1].CellStyle.Font.Bold = true;
            worksheet.Range[1, 1].CellStyle.Font.Size = 16;
            // The title row is merged across the same width as the table, here and on rows 2 and
            // 3.
            worksheet.Range[1, 1, 1, col].Merge();
            // ngay thang
            worksheet.Range[2, 1].Text = LocalizationResourceManager.Current["COMMON_LABEL_FROMDATE"] + ": " + FromDate.FormatDateTime() + " "
                + LocalizationResourceManager.Current["COMMON_LABEL_TODATE"] + ": " + ToDate.FormatDateTime();
            worksheet.Range[2, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
            worksheet.Range[2, 1, 2, col].Merge();

            // sub title
            string subTitle = LocalizationResourceManager.Current["COMMON_LABEL_VEHICLEPLATE"] + ": " + VehicleSelect.PrivateCode;
            string status = String.Empty;
            switch ((FuelStatusEnum)SelectedFuelStatus.Key)
            {
                case FuelStatusEnum.ADDFUEL:
                    status = LocalizationResourceManager.Current["POURFUEL_LABEL_POUR"];
                    break;
                case FuelStatusEnum.OILLEAKAGE:
                    status = LocalizationResourceManager.Current["POURFUEL_LABEL_SUCK"];
                    break;
                case FuelStatusEnum.SUSPECTADDFUEL:
                    status = LocalizationResourceManager.Current["POURFUEL_LABEL_POURSUS"];
                    break;
                case FuelStatusEnum.SUSPECTOILLEAKAGE:
                    status = LocalizationResourceManager.Current["POURFUEL_LABEL_SUCKSUS"];
                    break;
                default:
                    break;
            }
            // The subtitle joins vehicle, status and the optional liters part with "| ", for
            // example plate, then status, then the liters value only when Liters > 0.
            subTitle += "| " + LocalizationResourceManager.Current["POURFUEL_COMOBOX_STATUS"] + ": " + status;
            if (Liters > 0)
            {
                subTitle += "| " + LocalizationResourceManager.Current["POURFUEL_LABEL_CHANGINGFUEL"] + " " + Liters.ToString();
            }
            worksheet.Range[3, 1].Text = subTitle;
            worksheet.Range[3, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
            worksheet.Range[3, 1, 3, col].Merge();

            // data
            for (int i = 0, total = list.Count; i < total; i++)
            {
                row++;
                col = 1;
                worksheet.Range[row, col].Text = list[i].OrderNumber.ToString();
                col++;
                worksheet.Range[row, col].Text = list[i].StartTime.FormatDateTime();
                if (SettingColumns.Any(c => c.Key == "POURFUEL_LABEL_CHANGINGFUEL" && c.Value == true))
                {
                    col++;
                    worksheet.Range[row, col].Text = list[i].ChangingFuel.ToString();
                }
                if (SettingColumns.Any(c => c.Key == "POURFUEL_LABEL_STATUS" && c.Value == true))
                {
                    col++;
                    worksheet.Range[row, col].Text = list[i].FuelStatus;
                }
                if (SettingColumns.Any(c => c.Key == "POURFUEL_LABEL_ADDRESS" && c.Value == true))
                {
                    col++;
                    worksheet.Range[row, col].Text = list[i].CurrentAddress;
                }
            }
            // Borders span from the header row to the last data row; with no rows, only the header
            // row gets borders.
            worksheet.Range[4, 1, row, col].BorderAround();
            worksheet.Range[4, 1, row, col].BorderInside();

            // sum total row
            row++;
            // Starting at 2 and then incrementing puts the total in column 3, which is where the
            // total-change column sits when it is visible.
            col = 2;
            if (SettingColumns.Any(c => c.Key == "POURFUEL_LABEL_CHANGINGFUEL" && c.Value == true))
            {
                col++;
                // The export total is rounded to 1 decimal, unlike the 2 decimals used for the
                // on-screen summary.
                worksheet.Range[row, col].Text = Math.Round(list.Sum(x => x.ChangingFuel), 1).ToString();
            }
        }
        catch (Exception ex)
        {
            // Any failure while filling the sheet is only logged under this method's name.
            Logger.WriteError(MethodBase.GetCurrentMethod().Name, ex);
        }
    }

    public override void SetSummaryValues()
    {
        // With no rows, no summary value is set.
        if (ListDatas != null && ListDatas.Any())
        {
            // tong he thong
            SetSummaryColumnValue("POURFUEL_LABEL_CHANGINGFUEL", Math.Round(ListDatas.Sum(s => (double)s.ChangingFuel), 2) + " " + LocalizationResourceManager.Current["COMMON_LABEL_LITER"]);
        }
    }

    public override void SetupSummaryColumn()
    {
        SummaryColumns.Clear();
        // The summary is bound to the total-change column by its show/hide key, the same key
        // SetSummaryValues uses.
        SummaryColumns.Add(new SummaryColumn { ShowHideColumnKey = "POURFUEL_LABEL_CHANGINGFUEL", DisplayName = LocalizationResourceManager.Current["POURFUEL_SUM_CHANGINGFUEL"] });
    }

    public override void SetViewFilter()
    {
        base.SetViewFilter();
        // set filter view
        FilterView = new Features.PourFuelFilter();
        // These keys must match the ones DisplayFilter reads; ListFuelStatuss is passed so the
        // popup can fill its list, but it is not read back.
        FilterParameter = new List<ReportFilterParameter>
        {
            new ReportFilterParameter() { Key = "SelectedFuelStatus",ValueFilter=SelectedFuelStatus},
            new ReportFilterParameter() { Key = "Liters",ValueFilter=Liters},
            new ReportFilterParameter() { Key = "ListFuelStatuss",ValueFilter=ListFuelStatuss},
        };
    }

    public override void DisplayFilter(List<ReportFilterParameter> obj)
    {
        base.DisplayFilter(obj);
        foreach (var p in obj)
        {
            if (p.Key == "SelectedFuelStatus")
            {
                // The selected item is taken from the popup as is, and ValueFilter must hold a
                // ComboboxModel here.
                SelectedFuelStatus = (ComboboxModel)p.ValueFilter;
            }
            if (p.Key == "Liters")
            {
                // Liters is parsed from the value's text, so a value that is not an integer throws
                // in int.Parse.
                Liters = int.Parse(p.ValueFilter.ToString());
            }
        }
    }
}
