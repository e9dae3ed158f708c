/*
 * Runs an engine on/off report for one selected vehicle. An engine state (on or off) and a minutes
 * condition are sent with the inherited date range, company and paging to the report service; the
 * returned rows are numbered and shown, with a total-minutes summary. Column visibility is stored
 * per table and language and seeded with six defaults when nothing is stored. `SettingColumns`
 * then decides whether addresses are requested and which columns the Excel export writes. A row
 * can open a detail page, and the two filters go to and come back from the filter view as named
 * parameters.
 */
using PelleNix.Core.Extension;
using PelleNix.Core.Interfaces;
using PelleNix.Core.Models;
using static PelleNix.Core.Styles.AppConverters;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Service;
using PelleNix.Utilities;
using PelleNix.Utilities.Logger;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Entities.Constants;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RealmEntity;
using SylaLor.Entities.RealmService;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Entities.ResponseEntity.Report.Base;
using Syncfusion.XlsIO;
using System.Collections.ObjectModel;
using System.Reflection;

namespace SylaLor.Core.Features
{
    public partial class MachineVehicleViewModel : ReportGpsViewModelBase
    {
        /// <summary>
        /// Rows of the last search, replaced as a whole by each search or company change; search,
        /// summary and export all read it.
        /// </summary>
        [ObservableProperty]
        ObservableCollection<MachineVehicleResponse> listDatas;
        /// <summary>
        /// Engine state filter; key 1 means engine on, and any other key is sent as off.
        /// </summary>
        [ObservableProperty]
        ComboboxModel selectedStatusEngine = new()
        {
            Key = 1, Value = LocalizationResourceManager.Current["MACHINEVEHICLEREPORT_LABEL_TURNON"]
        };
        /// <summary>
        /// Choices offered by the filter view: key 1 for engine on and key 2 for engine off, with
        /// localized labels.
        /// </summary>
        [ObservableProperty]
        List<ComboboxModel> listStatusEngines = new()
        {
            new()
            {
                Key = 1, Value = LocalizationResourceManager.Current["MACHINEVEHICLEREPORT_LABEL_TURNON"]
            },
            new()
            {
                Key = 2, Value = LocalizationResourceManager.Current["MACHINEVEHICLEREPORT_LABEL_TURNOFF"]
            }
        };
        /// <summary>
        /// Minutes condition sent to the service and shown in the export header only when above
        /// zero.
        /// </summary>
        [ObservableProperty]
        int minutesCondition;
        /// <summary>
        /// Table id under which this report's column settings are stored and looked up; the seeded
        /// default rows carry the same id.
        /// </summary>
        public override int ShowHideColumnTableID { get; set; } = 2;
        public override MenuKeyEnums MenuKey { get; set; } = MenuKeyEnums.MachineVehicleReport;
        public MachineVehicleViewModel(ViewModelBaseServices baseServices) : base(baseServices)
        {
            // The Excel button is enabled only when the user has the matching permission.
            IsEnableButtonExcell = CheckPermision(Permision.MachineVehicleReportExcell);
        }
        protected override void OnCompanyChanged(int companyID)
        {
            base.OnCompanyChanged(companyID);
            // Results and filters from the previous company are cleared. The filters go back to
            // engine on and 0 minutes.
            ListDatas = new();
            SelectedStatusEngine = new()
            {
                Key = 1,
                Value = LocalizationResourceManager.Current["MACHINEVEHICLEREPORT_LABEL_TURNON"]
            };
            MinutesCondition = 0;
        }
        public override void SearchDataReport()
        {
            RunOnBackground(async () =>
            {
                // Addresses are requested only if at least one address column is shown; with no
                // settings loaded this is false.
                var valueDisplayAddress = (SettingColumns?.FirstOrDefault(s => s.Key == "MACHINEVEHICLEREPORT_LABEL_STARTADDRESS")?.Value ?? false) ||
                                          (SettingColumns?.FirstOrDefault(s => s.Key == "MACHINEVEHICLEREPORT_LABEL_ENDADDRESS")?.Value ?? false);
                // The state filter becomes a bool: true for key 1 (engine on), false otherwise.
                var response = await _reportService.GetMachineVehicleReport(new MachineVehicleRequest()
                {
                    VehicleIDs = VehicleSelect.VehicleId.ToString(),
                    CompanyID = CurrentUserGoto.CompanyID,
                    FromDate = FromDate,
                    ToDate = ToDate,
                    PageIndex = PageIndex,
                    PageSize = PageSize,
                    NumberOfMinutes = MinutesCondition,
                    State = (int)SelectedStatusEngine.Key == 1,
                    IsAddress = valueDisplayAddress,
                });
                return response;
            }, (ResponseBase<List<MachineVehicleResponse>> response) =>
              {
                  // PageCount is reset first so a failed or empty response leaves no stale page
                  // count.
                  PageCount = 0;
                  if (response != null && response.data != null && response.data.Count > 0)
                  {
                      // Rows are numbered 1, 2, 3… in the order the service returned them; the
                      // number is stored on each item and reused by the export.
                      ListDatas = response.data.Select((MachineVehicleResponse item, int i) =>
                      {
                          item.OrderNumber = i + 1;
                          return item;
                      })
                      .ToObservableCollection();
                      // Page count uses a fixed 10 rows per page, for example 25 rows give
                      // ceil(2.5) = 3 pages.
                      PageCount = (int)Math.Ceiling(ListDatas.Count / 10d);
                      SetSummaryValues();
                  }
                  else
                  {
                      // With no data, the list is emptied and the summary column is rebuilt, so no
                      // total from an earlier search remains.
                      ListDatas = new();
                      SetupSummaryColumn();
                  }
              });
        }

        [RelayCommand]
        void PushReportDetail(MachineVehicleResponse obj)
        {
            SafeExecute(async () =>
            {
                // The row object itself is changed before navigation, so the plate and display
                // string also stay on the item in `ListDatas`.
                obj.VehiclePlate = VehicleSelect.VehiclePlate;
                // Display string is the start time's time part, a space, then its date part, each
                // formatted by the app converters.
                obj.ShowDateDetailSTR = $"{TimeConverter.Convert(obj.StartTime, null, string.Empty, null)} {DateConverter.Convert(obj.StartTime, null, string.Empty, null)}";
                // The detail page receives the row under the "ReportDetail" key.
                await _navigationService.NavigateAsync(nameof(MachineVehicleDetailPage), new NavigationParameters { { "ReportDetail", obj } });
            });
        }

        public override void DisplayColumnHide()
        {
            base.DisplayColumnHide();
            // Stored settings are filtered by both table id and current language, so each language
            // has its own rows.
            var response = _showHideColumnService.Find(r => r.IDTable == ShowHideColumnTableID && r.LanguageID == _settingsService.CurrentLanguage.Id).ToList();
            if (response != null && response.Count > 0)
            {
                foreach (var item in response)
                {
                    // Titles are not taken from storage; they are localized from each row's key
                    // every time the settings load.
                    item.Title = LocalizationResourceManager.Current[item.Key];
                }
                SettingColumns = response.ToObservableCollection();
            }
            else
                AddListSettingDB();
        }

        /// <summary>
        /// Seeds six default columns, all visible, stores them, then localizes titles for display.
        /// IsEnable is false for start time and minutes, and the export writes those two columns
        /// whatever their setting.
        /// </summary>
        private void AddListSettingDB()
        {
            List<ShowHideColumnResponse> menu = new();
            menu.Add(new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 1, Key = "MACHINEVEHICLEREPORT_LABEL_STARTTIME", Value = true, IsEnable = false });
            menu.Add(new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 2, Key = "MACHINEVEHICLEREPORT_LABEL_ENDTIME", Value = true, IsEnable = true });
            menu.Add(new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 3, Key = "MACHINEVEHICLEREPORT_LABEL_MINUTES", Value = true, IsEnable = false });
            menu.Add(new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 4, Key = "MACHINEVEHICLEREPORT_LABEL_FUEL", Value = true, IsEnable = true });
            menu.Add(new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 5, Key = "MACHINEVEHICLEREPORT_LABEL_STARTADDRESS", Value = true, IsEnable = true });
            menu.Add(new ShowHideColumnResponse() { IDTable = ShowHideColumnTableID, Id = 6, Key = "MACHINEVEHICLEREPORT_LABEL_ENDADDRESS", Value = true, IsEnable = true });
            _showHideColumnService.AddRange(menu);
            foreach (var item in menu)
                item.Title = LocalizationResourceManager.Current[item.Key];
            SettingColumns = menu.ToObservableCollection();
        }

        public override void ExportDataToExcel()
        {
            base.ExportDataToExcel();
            // The HUD is shown for the duration of the using block and ends when it is disposed.
            using (new HUDService(""))
            {
                // The current list is read once into a local before the check, so the check and
                // the export use the same collection.
                var listData = ListDatas;
                if (listData != null && listData.Count > 0)
                {
                    // FillDataToExcell reports success as a bool; false shows an error message and
                    // true a success message, each for 5.
                    if (!FillDataToExcell(listData))
                        _displayMessage.ShowMessageError("Lỗi xuất excel", 5);
                    else
                        _displayMessage.ShowMessageSuccess("Xuất excel thành công", 5);
                }
                else
                {
                    // An empty or null list shows the no-data message instead of exporting.
                    _displayMessage.ShowMessageError("Không có dữ liệu", CountMinutesShowMessageReport);
                }
            }
        }
        /// <summary>
        /// Layout: rows 1–3 hold the title, date range and filter summary, row 4 the header, and
        /// data starts at row 5. Columns are No., start time and minutes always, with end time,
        /// fuel, start and end address only when shown. For example, with end time and fuel hidden,
        /// the columns are No., start, minutes, start address and end address, so indexColumn ends
        /// at 5.
        /// </summary>
        public override void FillDataTableExcell<TResult>(IList<TResult> data, ref IWorksheet worksheet)
        {
            try
            {
                // If data is not this collection type, listData is null; the first use below then
                // throws and the catch logs it.
                var listData = data as ObservableCollection<MachineVehicleResponse>;
                var indexRow = 4;
                var indexColumn = 1;
                //Header
                worksheet.Range[indexRow, indexColumn].Text = LocalizationResourceManager.Current["COMMON_REPORT_ROWNUMBER"];
                indexColumn++;
                worksheet.Range[indexRow, indexColumn].Text = LocalizationResourceManager.Current["MACHINEVEHICLEREPORT_LABEL_STARTTIME"];
                if (SettingColumns.Any(c => c.Key == "MACHINEVEHICLEREPORT_LABEL_ENDTIME" && c.Value == true))
                {
                    indexColumn++;
                    worksheet.Range[indexRow, indexColumn].Text = LocalizationResourceManager.Current["MACHINEVEHICLEREPORT_LABEL_ENDTIME"];
                }
                indexColumn++;
                worksheet.Range[indexRow, indexColumn].Text = LocalizationResourceManager.Current["MACHINEVEHICLEREPORT_LABEL_MINUTES"];
                if (SettingColumns.Any(c => c.Key == "MACHINEVEHICLEREPORT_LABEL_FUEL" && c.Value == true))
                {
                    indexColumn++;
                    worksheet.Range[indexRow, indexColumn].Text = LocalizationResourceManager.Current["MACHINEVEHICLEREPORT_LABEL_FUEL"];
                }
                if (SettingColumns.Any(c => c.Key == "MACHINEVEHICLEREPORT_LABEL_STARTADDRESS" && c.Value == true))
                {
                    indexColumn++;
                    worksheet.Range[indexRow, indexColumn].Text = LocalizationResourceManager.Current["MACHINEVEHICLEREPORT_LABEL_STARTADDRESS"];
                }
                if (SettingColumns.Any(c => c.Key == "MACHINEVEHICLEREPORT_LABEL_ENDADDRESS" && c.Value == true))
                {
                    indexColumn++;
                    worksheet.Range[indexRow, indexColumn].Text = LocalizationResourceManager.Current["MACHINEVEHICLEREPORT_LABEL_ENDADDRESS"];
                }

                // indexColumn now holds the last header column, so the styling and the merges
                // below span exactly the written columns.
                worksheet.Range[indexRow, 1, indexRow, indexColumn].CellStyle.Font.Bold = true;
                worksheet.Range[indexRow, 1, indexRow, indexColumn].CellStyle.ColorIndex = ExcelKnownColors.Sky_blue;

                //Subject
                worksheet.Range[1, 1].Text = LocalizationResourceManager.Current["MACHINEVEHICLEREPORT_TITLE"];
                worksheet.Range[1, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                worksheet.Range[1, 1].CellStyle.Font.Bold = true;
                worksheet.Range[1, 1].CellStyle.Font.Size = 16;
                // The title is merged across all header columns; this is why the header row is
                // built before rows 1–3.
                worksheet.Range[1, 1, 1, indexColumn].Merge();
                //Hearder
                worksheet.Range[2, 1].Text = LocalizationResourceManager.Current["COMMON_LABEL_FROMDATE"] + ": " + DateTimeHelper.FormatDateTime(FromDate)
                                             + " " + LocalizationResourceManager.Current["COMMON_LABEL_TODATE"] + ": " + DateTimeHelper.FormatDateTime(ToDate);
                worksheet.Range[2, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                worksheet.Range[2, 1, 2, indexColumn].Merge();
                // The plate line uses the vehicle's PrivateCode, and parts are joined with "| ".
                var valueHeader = LocalizationResourceManager.Current["COMMON_LABEL_VEHICLEPLATE"] + ": " + VehicleSelect.PrivateCode;
                if (MinutesCondition > 0)
                {
                    valueHeader += "| " + LocalizationResourceManager.Current["MACHINEVEHICLEREPORT_LABEL_MINUTES"] + " " + MinutesCondition;
                }
                // Matches the request's key rule: key 1 is on, anything else off.
                var engineStateText = (int)SelectedStatusEngine.Key == 1 ? LocalizationResourceManager.Current["MACHINEVEHICLEREPORT_LABEL_TURNON"] : LocalizationResourceManager.Current["MACHINEVEHICLEREPORT_LABEL_TURNOFF"];
                valueHeader += "| " + LocalizationResourceManager.Current["MACHINEVEHICLEREPORT_LABEL_ENGINESTATE"] + ": " + engineStateText;
                worksheet.Range[3, 1].Text = valueHeader;
                worksheet.Range[3, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                worksheet.Range[3, 1, 3, indexColumn].Merge();
                //Body 
                int count = listData.Count;
                // Each body row repeats the header's column order and the same visibility checks,
                // so cells line up under their headers; changing one side needs the same change on
                // the other.
                for (int i = 0; i < count; i++)
                {
                    indexRow++;
                    indexColumn = 1;
                    worksheet.Range[indexRow, indexColumn].Text = listData[i].OrderNumber.ToString();
                    indexColumn++;
                    worksheet.Range[indexRow, indexColumn].Text = DateTimeHelper.FormatDateTime(listData[i].StartTime);
                    if (SettingColumns.Any(c => c.Key == "MACHINEVEHICLEREPORT_LABEL_ENDTIME" && c.Value == true))
                    {
                        indexColumn++;
                        worksheet.Range[indexRow, indexColumn].Text = DateTimeHelper.FormatDateTime(listData[i].EndTime);
                    }
                    indexColumn++;
                    worksheet.Range[indexRow, indexColumn].Text = listData[i].NumberMinutesTurn;
                    if (SettingColumns.Any(c => c.Key == "MACHINEVEHICLEREPORT_LABEL_FUEL" && c.Value == true))
                    {
                        indexColumn++;
                        worksheet.Range[indexRow, indexColumn].Text = listData[i].FuelConsumed.ToString();
                    }
                    if (SettingColumns.Any(c => c.Key == "MACHINEVEHICLEREPORT_LABEL_STARTADDRESS" && c.Value == true))
                    {
                        indexColumn++;
                        worksheet.Range[indexRow, indexColumn].Text = listData[i].StartAddress;
                    }
                    if (SettingColumns.Any(c => c.Key == "MACHINEVEHICLEREPORT_LABEL_ENDADDRESS" && c.Value == true))
                    {
                        indexColumn++;
                        worksheet.Range[indexRow, indexColumn].Text = listData[i].EndAddress;
                    }
                }
                // Borders cover the header row through the last data row; with no rows, the range
                // is the header alone.
                worksheet.Range[4, 1, indexRow, indexColumn].BorderAround();
                worksheet.Range[4, 1, indexRow, indexColumn].BorderInside(ExcelLineStyle.Thin, ExcelKnownColors.Black);

                indexRow++;
                // Column 4 matches the minutes column when the end time column is shown (No.,
                // start, end, minutes); otherwise it is column 3. The total goes one row below the
                // last data row.
                indexColumn = SettingColumns.Any(c => c.Key == "MACHINEVEHICLEREPORT_LABEL_ENDTIME" && c.Value == true) ? 4 : 3;
                // Each NumberMinutesTurn is parsed as a TimeSpan and the ticks are summed. For
                // example, "01:30:00" and "00:45:00" give 2 h 15 min. A value TimeSpan.Parse
                // cannot read throws here and is logged by the catch.
                worksheet.Range[indexRow, indexColumn].Text = DateTimeHelper.FormatTimeSpan24h(new TimeSpan(listData.Sum(x => TimeSpan.Parse(x.NumberMinutesTurn).Ticks)));
            }
            catch (Exception ex)
            {
                // Errors are logged with this method's name and not rethrown.
                Logger.WriteError(MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Same tick sum as the export, shown under the minutes column; nothing is set for an empty
        /// list. A parse failure here is not caught in this method.
        /// </summary>
        public override void SetSummaryValues()
        {
            if (ListDatas != null && ListDatas.Any())
            {
                string totalMinutes = DateTimeHelper.FormatTimeSpan24h(new TimeSpan(ListDatas.Sum(x => TimeSpan.Parse(x.NumberMinutesTurn).Ticks)));
                SetSummaryColumnValue("MACHINEVEHICLEREPORT_LABEL_MINUTES", totalMinutes);
            }
        }

        public override void SetupSummaryColumn()
        {
            // Clears before adding, so repeated calls keep exactly one summary column, tied to the
            // minutes column key.
            SummaryColumns.Clear();
            SummaryColumns.Add(new SummaryColumn()
            {
                ShowHideColumnKey = "MACHINEVEHICLEREPORT_LABEL_MINUTES",
                DisplayName = LocalizationResourceManager.Current["MACHINEVEHICLEREPORT_SUM_MINUTES"]
            });
        }

        public override void SetViewFilter()
        {
            base.SetViewFilter();
            // Each call creates a new filter view and a new parameter list from the current
            // values.
            FilterView = new MachineVehicleFilter();
            FilterParameter = new()
            {
                new()
                {
                    // Keys use nameof so that DisplayFilter can match them; renaming a property
                    // changes the key on both sides.
                    Key = nameof(SelectedStatusEngine),
                    ValueFilter= SelectedStatusEngine
                },
                new()
                {
                    Key = nameof(MinutesCondition),
                    ValueFilter= MinutesCondition
                },
                new()
                {
                    Key = nameof(ListStatusEngines),
                    ValueFilter= ListStatusEngines
                }
            };
        }
        /// <summary>
        /// Only the engine state and minutes are read back; the list of engine states is sent out
        /// but not applied.
        /// </summary>
        public override void DisplayFilter(List<ReportFilterParameter> obj)
        {
            base.DisplayFilter(obj);
            foreach (var item in obj)
            {
                if (item.Key == nameof(SelectedStatusEngine))
                {
                    // The returned value is cast directly and must be a ComboboxModel, or the cast
                    // throws.
                    SelectedStatusEngine = (ComboboxModel)item.ValueFilter;
                }
                if (item.Key == nameof(MinutesCondition))
                {
                    // Parsed from the value's string form, so a null or non-numeric value throws.
                    MinutesCondition = int.Parse(item.ValueFilter.ToString());
                }
            }
        }
    }
}
