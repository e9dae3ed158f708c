/*
 * Loads and shows a temperature report for the selected vehicle and date range, and sends its rows
 * on to detail and chart pages or into an Excel sheet. SearchDataReport fetches one page in the
 * background, numbers the rows and stores them in ListDatas; the navigation commands and the
 * export then read ListDatas. Column visibility lives in SettingColumns, which DisplayColumnHide
 * loads from the local store or seeds through AddListSettingDB. Both the request's IsAddress flag
 * and the export layout depend on SettingColumns. Temp starts at -1000, goes back to it on company
 * change, and travels through the filter under the key "Temp".
 */
using PelleNix.Core.Extension;
using PelleNix.Core.Interfaces;
using PelleNix.Core.Styles;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Utilities;
using PelleNix.Utilities.Logger;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RealmEntity;
using SylaLor.Entities.RealmService;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Entities.ResponseEntity.Report.Base;
using SylaLor.Entities.TranslateKeys;
using Syncfusion.XlsIO;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;

namespace SylaLor.Core.Features;
public partial class TemperatureReportViewModel : ReportGpsViewModelBase
{
    /// <summary>
    /// Used both to select this report's saved column settings and to tag the default ones that
    /// AddListSettingDB creates.
    /// </summary>
    public override int ShowHideColumnTableID { get; set; } = (int)ShowHideColumnReportEnum.TemperatureReport;
    public override MenuKeyEnums MenuKey { get; set; } = MenuKeyEnums.GPS_TEMPERATURE_REPORT;

    [ObservableProperty]
    private ObservableCollection<TemperatureReportResponse> listDatas;

    /// <summary>
    /// Sent to the server as a string in each request. The export header shows it only when it is
    /// above -1000, so the starting value -1000 leaves the temperature out of the header.
    /// </summary>
    [ObservableProperty]
    private decimal temp = -1000;


    public TemperatureReportViewModel(ViewModelBaseServices baseServices) : base(baseServices)
    {
        // The permission is checked once, when the view model is built, so later permission
        // changes do not reach this instance.
        IsEnableButtonExcell = CheckPermision((int)MenuCustomerEnums.MOB_GPSCUSTOMER_EXCELBTN_TEMPERATUREREPORT);
    }

    protected override void OnCompanyChanged(int companyID)
    {
        base.OnCompanyChanged(companyID);
        // Clears the previous company's rows and temperature filter, so nothing from the old
        // company stays on screen or goes into a later export.
        ListDatas = new ObservableCollection<TemperatureReportResponse>();
        Temp = -1000;
    }

    public override void SearchDataReport()
    {
        // Every value is read only when RunOnBackground calls the lambda, not when
        // SearchDataReport is entered. IsAddress is true if either address column is visible. If
        // SettingColumns is null, both checks give null, which is not equal to true, so IsAddress
        // is false.
        Func<Task<ResponseBase<List<TemperatureReportResponse>>>> functionAsync = async () => await _reportService.GetTemperatureTableReport(new TemperatureReportRequest
        {
            VehicleIDs = VehicleSelect.VehicleId.ToString(),
            CompanyID = CurrentUserGoto.CompanyID,
            FromDate = FromDate,
            ToDate = ToDate,
            PageIndex = PageIndex,
            PageSize = PageSize,
            Temperature = Temp.ToString(),
            IsAddress = SettingColumns?.FirstOrDefault(s => s.Key == TranslateKeys.TemperatureReport_Label_StartAddress)?.Value == true || SettingColumns?.FirstOrDefault(s => s.Key == TranslateKeys.TemperatureReport_Label_EndAddress)?.Value == true
        });
        Action<ResponseBase<List<TemperatureReportResponse>>> onSuccessAction = (response) =>
        {
            // PageCount and ListDatas are reset first, so an empty or null response leaves them at
            // 0 and empty.
            PageCount = 0;
            ListDatas = new ObservableCollection<TemperatureReportResponse>();
            if (response != null && response.data != null && response.data.Any())
            {
                // OrderNumber is the 1-based position within this response, so three rows get 1, 2
                // and 3. PushToChart relies on these numbers to find a row again.
                ListDatas = response.data.Select((item, i) =>
                {
                    item.OrderNumber = i + 1;
                    // Builds the sensor cell from the localized sensor label, a space and the
                    // count. The export writes this text as it is.
                    item.NumberOfSensorsSTR = LocalizationResourceManager.Current[TranslateKeys.TemperatureReport_Label_Sensor] + " " + item.NumberOfSensors.ToString();
                    return item;
                }).ToObservableCollection();
                // Divides the number of returned rows by 10 and rounds up: 25 rows give 3, 10 rows
                // give 1, 11 rows give 2.
                PageCount = (int)Math.Ceiling((double)ListDatas.Count / 10);
                // Summary values are refreshed only when rows came back; an empty result leaves
                // them as they were.
                SetSummaryValues();
            }
        };
        // The fetch runs in the background and onSuccessAction applies the result.
        RunOnBackground<ResponseBase<List<TemperatureReportResponse>>>(functionAsync, onSuccessAction);
    }


    [RelayCommand]
    private void PushReportDetail(TemperatureReportResponse obj)
    {
        SafeExecute(async () =>
        {
            // Writes onto the tapped row object itself, so the row in ListDatas also keeps the
            // plate and the formatted date after navigation.
            obj.VehiclePlate = VehicleSelect.VehiclePlate;
            // Formats StartTime with the time first and the date after it, separated by a space.
            obj.ShowDateDetailSTR = $"{AppConverters.TimeConverter.Convert(obj.StartTime, null, string.Empty, null)} {AppConverters.DateConverter.Convert(obj.StartTime, null, string.Empty, null)}";
            await _navigationService.NavigateAsync("TemperatureReportDetailPage", new NavigationParameters
            {
                { "ReportDetail", obj }
            }, false, true);
        });

    }

    [RelayCommand]
    private void PushToChart(int? OrderNumber)
    {
        SafeExecute(async () =>
        {
            // Finds the row by the OrderNumber that SearchDataReport assigned.
            TemperatureReportResponse obj = ListDatas.Where(x => x.OrderNumber == OrderNumber).FirstOrDefault();
            obj.VehiclePlate = VehicleSelect.VehiclePlate;
            obj.PrivateCode = VehicleSelect.PrivateCode;
            obj.FK_VehicleID = VehicleSelect.VehicleId;
            NavigationParameters obj2 = new NavigationParameters();
            obj2.Add("ReportDetail", obj);
            // The chart page receives the row together with the selected vehicle's plate, private
            // code and ID, which are set on the row just above.
            await _navigationService.NavigateAsync("NavigationPage/TemperatureChartReportPage", obj2, true, true);
        });
    }

    public override void DisplayColumnHide()
    {
        base.DisplayColumnHide();
        // Reads only the settings saved for this report table and the current language, so each
        // language keeps its own set.
        List<ShowHideColumnResponse> columns = _showHideColumnService.Find((ShowHideColumnReportRealm r) => r.IDTable == ShowHideColumnTableID && r.LanguageID == _settingsService.CurrentLanguage.Id).ToList();
        // If nothing is saved yet, the defaults are created and stored instead.
        if (columns != null && columns.Count > 0)
        {
            foreach (ShowHideColumnResponse item in columns)
            {
                // Titles are filled from the localization resources each time the settings are
                // loaded.
                item.Title = LocalizationResourceManager.Current[item.Key];
            }
            SettingColumns = columns.ToObservableCollection();
        }
        else
        {
            AddListSettingDB();
        }
    }

    private void AddListSettingDB()
    {
        // Seeds seven columns, all visible. Start date, temperature and sensor have IsEnable
        // false; these are the same three columns that FillDataTableExcell writes whatever their
        // Value is.
        List<ShowHideColumnResponse> lstColumns = new List<ShowHideColumnResponse>();
        lstColumns.Add(new ShowHideColumnResponse
        {
            IDTable = ShowHideColumnTableID,
            Id = 1,
            Key = TranslateKeys.TemperatureReport_Label_StartDate,
            Value = true,
            IsEnable = false
        });
        lstColumns.Add(new ShowHideColumnResponse
        {
            IDTable = ShowHideColumnTableID,
            Id = 2,
            Key = TranslateKeys.TemperatureReport_Label_EndDate,
            Value = true,
            IsEnable = true
        });
        lstColumns.Add(new ShowHideColumnResponse
        {
            IDTable = ShowHideColumnTableID,
            Id = 3,
            Key = TranslateKeys.TemperatureReport_Label_Km,
            Value = true,
            IsEnable = true
        });
        lstColumns.Add(new ShowHideColumnResponse
        {
            IDTable = ShowHideColumnTableID,
            Id = 4,
            Key = TranslateKeys.TemperatureReport_Label_Temperature,
            Value = true,
            IsEnable = false
        });
        lstColumns.Add(new ShowHideColumnResponse
        {
            IDTable = ShowHideColumnTableID,
            Id = 5,
            Key = TranslateKeys.TemperatureReport_Label_Sensor,
            Value = true,
            IsEnable = false
        });
        lstColumns.Add(new ShowHideColumnResponse
        {
            IDTable = ShowHideColumnTableID,
            Id = 6,
            Key = TranslateKeys.TemperatureReport_Label_StartAddress,
            Value = true,
            IsEnable = true
        });
        lstColumns.Add(new ShowHideColumnResponse
        {
            IDTable = ShowHideColumnTableID,
            Id = 7,
            Key = TranslateKeys.TemperatureReport_Label_EndAddress,
            Value = true,
            IsEnable = true
        });
        // The defaults are stored before their titles are set. The titles are then assigned on the
        // same objects, which are the ones shown.
        _showHideColumnService.AddRange(lstColumns);
        foreach (ShowHideColumnResponse item in lstColumns)
        {
            item.Title = LocalizationResourceManager.Current[item.Key];
        }
        SettingColumns = lstColumns.ToObservableCollection();
    }

    public override void ExportDataToExcel()
    {
        base.ExportDataToExcel();
        using HUDService hUD = new HUDService("");
        // Exports whatever the last search left in ListDatas, not a fresh query.
        ObservableCollection<TemperatureReportResponse> data = ListDatas;
        if (data != null && data.Count > 0)
        {
            if (!FillDataToExcell(data))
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

    public override void FillDataTableExcell<TResult>(IList<TResult> data, ref IWorksheet worksheet)
    {
        try
        {
            // Rows are read through this typed reference, while the loop count comes from
            // data.Count.
            ObservableCollection<TemperatureReportResponse> TemperatureReportTable = data as ObservableCollection<TemperatureReportResponse>;
            // Rows 1 to 3 hold the title, the date range and the vehicle line. Row 4 is the
            // header, and records start at row 5.
            int row = 4;
            int col = 1;
            worksheet.Range[row, col].Text = LocalizationResourceManager.Current[TranslateKeys.Common_Report_RowNumber];
            col++;
            worksheet.Range[row, col].Text = LocalizationResourceManager.Current[TranslateKeys.TemperatureReport_Label_StartDate];
            // Optional columns move col only when their setting is visible. This order must match
            // the per-row checks below, or the values would sit under the wrong headers.
            if (SettingColumns.Any((ShowHideColumnResponse c) => c.Key == TranslateKeys.TemperatureReport_Label_EndDate && c.Value))
            {
                col++;
                worksheet.Range[row, col].Text = LocalizationResourceManager.Current[TranslateKeys.TemperatureReport_Label_EndDate];
            }
            if (SettingColumns.Any((ShowHideColumnResponse c) => c.Key == TranslateKeys.TemperatureReport_Label_Km && c.Value))
            {
                col++;
                worksheet.Range[row, col].Text = LocalizationResourceManager.Current[TranslateKeys.TemperatureReport_Label_Km];
            }

            col++;
            worksheet.Range[row, col].Text = LocalizationResourceManager.Current[TranslateKeys.TemperatureReport_Label_Temperature];
            col++;
            worksheet.Range[row, col].Text = LocalizationResourceManager.Current[TranslateKeys.TemperatureReport_Label_Sensor];
            if (SettingColumns.Any((ShowHideColumnResponse c) => c.Key == TranslateKeys.TemperatureReport_Label_StartAddress && c.Value))
            {
                col++;
                worksheet.Range[row, col].Text = LocalizationResourceManager.Current[TranslateKeys.TemperatureReport_Label_StartAddress];
            }
            if (SettingColumns.Any((ShowHideColumnResponse c) => c.Key == TranslateKeys.TemperatureReport_Label_EndAddress && c.Value))
            {
                col++;
                worksheet.Range[row, col].Text = LocalizationResourceManager.Current[TranslateKeys.TemperatureReport_Label_EndAddress];
            }
            // col now holds the last header column. With every column visible it is 8 (row number
            // plus seven columns); the header styling and the merges of rows 1 to 3 span up to it.
            worksheet.Range[row, 1, row, col].CellStyle.Font.Bold = true;
            worksheet.Range[row, 1, row, col].CellStyle.ColorIndex = ExcelKnownColors.Sky_blue;
            worksheet.Range[1, 1].Text = LocalizationResourceManager.Current[TranslateKeys.TemperatureReport_Title];
            worksheet.Range[1, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
            worksheet.Range[1, 1].CellStyle.Font.Bold = true;
            worksheet.Range[1, 1].CellStyle.Font.Size = 16.0;
            worksheet.Range[1, 1, 1, col].Merge();
            worksheet.Range[2, 1].Text = LocalizationResourceManager.Current[TranslateKeys.Common_Label_FromDate] + ": " + DateTimeHelper.FormatDateTime(FromDate) + " " + LocalizationResourceManager.Current[TranslateKeys.Common_Label_ToDate] + ": " + DateTimeHelper.FormatDateTime(ToDate);
            worksheet.Range[2, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
            worksheet.Range[2, 1, 2, col].Merge();
            // The vehicle line shows the private code, not the plate.
            string line3 = LocalizationResourceManager.Current[TranslateKeys.Common_Label_VehiclePlate] + ": " + VehicleSelect.PrivateCode;
            // With Temp equal to 5, the line becomes the vehicle text followed by "| ", the
            // temperature label and " 5".
            if (Temp > -1000m)
            {
                line3 = line3 + "| " + LocalizationResourceManager.Current[TranslateKeys.TemperatureReport_Label_Temperature] + " " + Temp.ToString();
            }
            worksheet.Range[3, 1].Text = line3;
            worksheet.Range[3, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
            worksheet.Range[3, 1, 3, col].Merge();
            int count = data.Count;
            for (int i = 0; i < count; i++)
            {
                // Each record takes the next row, starting at 5, and col starts again at the first
                // column.
                row++;
                col = 1;
                worksheet.Range[row, col].Text = TemperatureReportTable[i].OrderNumber.ToString();
                col++;
                worksheet.Range[row, col].Text = DateTimeHelper.FormatDateTime(TemperatureReportTable[i].StartTime);
                // These are the same visibility checks, in the same order, as for the header row.
                if (SettingColumns.Any((ShowHideColumnResponse c) => c.Key == TranslateKeys.TemperatureReport_Label_EndDate && c.Value))
                {
                    col++;
                    worksheet.Range[row, col].Text = DateTimeHelper.FormatDateTime(TemperatureReportTable[i].EndTime);
                }
                if (SettingColumns.Any((ShowHideColumnResponse c) => c.Key == TranslateKeys.TemperatureReport_Label_Km && c.Value))
                {
                    col++;
                    worksheet.Range[row, col].Text = TemperatureReportTable[i].Kilometer.ToString();
                }
                col++;
                worksheet.Range[row, col].Text = TemperatureReportTable[i].Temperature.ToString();
                col++;
                worksheet.Range[row, col].Text = TemperatureReportTable[i].NumberOfSensorsSTR;
                if (SettingColumns.Any((ShowHideColumnResponse c) => c.Key == TranslateKeys.TemperatureReport_Label_StartAddress && c.Value))
                {
                    col++;
                    worksheet.Range[row, col].Text = TemperatureReportTable[i].StartAddress;
                }
                if (SettingColumns.Any((ShowHideColumnResponse c) => c.Key == TranslateKeys.TemperatureReport_Label_EndAddress && c.Value))
                {
                    col++;
                    worksheet.Range[row, col].Text = TemperatureReportTable[i].EndAddress;
                }
            }
            // The borders span from header row 4 to the last written row and out to the last
            // column. For example, 3 records with every column visible give rows 4 to 7 and
            // columns 1 to 8. With no records, only the header row gets a border.
            worksheet.Range[4, 1, row, col].BorderAround();
            worksheet.Range[4, 1, row, col].BorderInside(ExcelLineStyle.Thin, ExcelKnownColors.Black);
        }
        catch (Exception ex)
        {
            // Errors are only logged. The method returns normally and leaves the sheet with
            // whatever was written before the failure.
            Logger.WriteError(MethodBase.GetCurrentMethod().Name, ex);
        }
    }


    public override void SetViewFilter()
    {
        base.SetViewFilter();
        // The temperature filter view is paired with the current Temp under the key "Temp";
        // DisplayFilter reads that same key back.
        FilterView = new TemperatureReportFilter();
        FilterParameter = new List<ReportFilterParameter>
        {
            new ReportFilterParameter
            {
                Key = "Temp",
                ValueFilter = Temp
            }
        };
    }

    public override void DisplayFilter(List<ReportFilterParameter> obj)
    {
        base.DisplayFilter(obj);
        foreach (ReportFilterParameter item in obj)
        {
            if (item.Key == "Temp")
            {
                // The value goes to text and is parsed back with decimal.Parse, which uses the
                // current culture and throws on text that is not a number. Keys other than "Temp"
                // are left to the base class.
                Temp = decimal.Parse(item.ValueFilter.ToString());
            }
        }
    }
}
