/*
 * Builds a per-vehicle activity summary report. It fetches rows for one vehicle and date range,
 * formats their times for display, can collapse all days into one combined row, fills on-screen
 * summary totals, and writes the visible columns to an Excel sheet. SearchDataReport loads rows
 * into ListBeforeJoinDay and copies them into ListDatas. When IsCombineDate is on,
 * OnEnableCombineDate replaces ListDatas with a single aggregate row while ListBeforeJoinDay keeps
 * the per-day rows. On-screen totals read ListBeforeJoinDay, whereas the grid, paging and Excel
 * export use ListDatas. Column visibility lives in SettingColumns, loaded from stored settings or
 * seeded with defaults, and the Excel writer checks it for each column.
 */
using PelleNix.Core.Extension;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Utilities;
using PelleNix.Utilities.Extensions;
using PelleNix.Utilities.Logger;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Entities.Enums;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Entities.ResponseEntity.Report.Base;
using System.Collections.ObjectModel;
using System.Reflection;
using Syncfusion.XlsIO;

namespace SylaLor.Core.Features
{
    public partial class ActivitySummariesViewModel : ReportGpsViewModelBase
    {
        /// <summary>
        /// Table ID used to look up this report's stored column settings in DisplayColumnHide and
        /// to tag the defaults seeded in AddListSettingDB.
        /// </summary>
        public override int ShowHideColumnTableID { get; set; } = 7;

        public override MenuKeyEnums MenuKey { get; set; } = MenuKeyEnums.ReportActivitySummaries;

        /// <summary>
        /// When true, the grid shows one row aggregating every day. Changing it runs
        /// OnEnableCombineDate through OnPropertyChanged, and the generated setter raises the
        /// change only when the value actually differs.
        /// </summary>
        [ObservableProperty]
        private bool isCombineDate;

        /// <summary>
        /// Rows bound to the grid, used for paging and exported to Excel: either a copy of the
        /// per-day rows or, when combining, a single aggregate row.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<ActivitySummariesResponse> listDatas;
        /// <summary>
        /// Per-day rows from the last search. On-screen summary totals read from here, so they stay
        /// the same whether or not days are combined, and unticking combine restores ListDatas from
        /// it.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<ActivitySummariesResponse> listBeforeJoinDay;
        public ActivitySummariesViewModel(ViewModelBaseServices baseServices) : base(baseServices)
        {
            // The Excel button state comes from a permission check; the number is passed as it
            // stands.
            IsEnableButtonExcell = CheckPermision(97);
        }

        protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Reacts only to IsCombineDate. The base call runs first, so bindings are notified
            // before the list is rebuilt.
            if (e.PropertyName == "IsCombineDate")
            {
                OnEnableCombineDate();
            }
        }

        protected override void OnCompanyChanged(int companyID)
        {
            base.OnCompanyChanged(companyID);
            // If the flag was on, clearing it first restores ListDatas from ListBeforeJoinDay via
            // OnEnableCombineDate. Both lists are then replaced with empty ones, so no rows from
            // the previous company remain.
            IsCombineDate = false;
            ListDatas = new ObservableCollection<ActivitySummariesResponse>();
            ListBeforeJoinDay = new ObservableCollection<ActivitySummariesResponse>();
        }

        public override void SearchDataReport()
        {
            // The service call runs in the background and the lambda below handles its response.
            // The request covers only the single selected vehicle and the current page settings.
            RunOnBackground(async () => await _reportService.GetListActivitySummary(
                new ActivitySummariesRequest()
                {
                    VehicleIDs = VehicleSelect.VehicleId.ToString(),
                    CompanyID = CurrentUserGoto.CompanyID,
                    FromDate = FromDate,
                    ToDate = ToDate,
                    PageIndex = PageIndex,
                    PageSize = PageSize
                }),
                (response) =>
                {
                    // Reset before checking the response. An empty result leaves PageCount at 0
                    // and empty lists.
                    PageCount = 0;
                    ListDatas = new ObservableCollection<ActivitySummariesResponse>();
                    ListBeforeJoinDay = new ObservableCollection<ActivitySummariesResponse>();
                    // Rows are processed only when data exists; otherwise only the summary headers
                    // are set up.
                    if (response != null && response.data != null && response.data.Count > 0)
                    {
                        // Numbers the rows from 1 in server order and fills the Join* display
                        // strings. The items are modified in place, so the response objects
                        // themselves carry the formatted values.
                        ListBeforeJoinDay = response.data.Select((ActivitySummariesResponse item, int i) =>
                        {
                            item.OrderNumber = i + 1;
                            item.JoinFK_Date = DateTimeHelper.FormatOnlyDate(item.FK_Date);
                            // The hh\:mm pattern prints only the hours and minutes components of a
                            // TimeSpan, so a value of 1 day 02:05 shows as 02:05.
                            item.JoinStartTimes = string.Format("{0:hh\\:mm}", item.StartTimes);
                            item.JoinEndTimes = string.Format("{0:hh\\:mm}", item.EndTimes);
                            item.JoinActivityTimes = string.Format("{0:hh\\:mm}", item.ActivityTimes);
                            item.JoinTotalTimeStops = string.Format("{0:hh\\:mm}", item.TotalTimeStops);
                            // A row whose start and end are both 00:00 (seconds ignored) gets 0
                            // km. Such rows then also drop out of the positive-km filters used for
                            // stop time, the day count and the average speed.
                            item.TotalKmGps = item.StartTimes.Hours == 0 && item.StartTimes.Minutes == 0 && item.EndTimes.Hours == 0 && item.EndTimes.Minutes == 0 ? 0f : item.TotalKmGps;
                            return item;
                        }).ToObservableCollection();

                        if (IsCombineDate)
                        {
                            // ListDatas gets its own copy of the items before OnEnableCombineDate
                            // builds the aggregate row from it.
                            ListDatas = ListBeforeJoinDay.DeepCopy();
                            OnEnableCombineDate();
                        }
                        else
                        {
                            ListDatas = ListBeforeJoinDay.DeepCopy();
                        }

                        // Assumes ten rows per page: 23 rows give Math.Ceiling(2.3) = 3 pages. A
                        // combined result of one row gives 1.
                        PageCount = (int)Math.Ceiling(ListDatas.Count / 10.0);
                        // Totals are filled once ListBeforeJoinDay holds the per-day rows, which
                        // still holds after combining.
                        SetSummaryValues();
                    }
                    else
                    {
                        // Without data the summary headers are still created, but SetSummaryValues
                        // is not called, so no values are filled.
                        SetupSummaryColumn();
                    }
                });
        }

        /// <summary>
        /// Switches ListDatas between the per-day rows and one aggregate row. It runs when
        /// IsCombineDate changes and after each search while the flag is on.
        /// </summary>
        private void OnEnableCombineDate()
        {
            if (IsCombineDate)
            {
                if (ListDatas != null && ListDatas.Count > 0)
                {
                    // Keeps the current rows so that unticking combine can restore them. A single
                    // row is left as it is and no aggregate is built.
                    ListBeforeJoinDay = new ObservableCollection<ActivitySummariesResponse>(ListDatas);
                    if (ListDatas.Count > 1)
                    {
                        ObservableCollection<ActivitySummariesResponse> observableCollection = new ObservableCollection<ActivitySummariesResponse>();
                        // Counts distinct calendar days that have positive GPS km; this count, not
                        // the number of rows, becomes the day label. For rows on 01/03 (120 km),
                        // 02/03 (0 km) and 03/03 (40 km) it is 2.
                        int count = ListDatas.Where((ActivitySummariesResponse item) => { return item.TotalKmGps > 0; })!.GroupBy((ActivitySummariesResponse u) => u.FK_Date.ToString("dd/MM/yyyy"))!.ToList()
                            .Count;
                        // Groups rows by day in the order the days first appear in ListDatas. So
                        // list[0] and the last group are the first-listed and last-listed days,
                        // not necessarily the earliest and latest.
                        List<List<ActivitySummariesResponse>> list = (from u in ListDatas
                                                                      group u by u.FK_Date.ToString("dd/MM/yyyy") into grp
                                                                      select grp.ToList()).ToList();
                        // Start is the earliest start on the first-listed day and end is the
                        // latest end on the last-listed day. Starts of 07:15 and 08:00 on the
                        // first day give 07:15. Each time is paired with the overall earliest or
                        // latest FK_Date.
                        TimeSpan startTimes = list[0].Select((ActivitySummariesResponse x) => x.StartTimes).Min();
                        TimeSpan endTimes = list[list.Count - 1].Select((ActivitySummariesResponse x) => x.EndTimes).Max();
                        DateTime fromDate = ListDatas.Select((ActivitySummariesResponse x) => x.FK_Date).Min();
                        DateTime toDate = ListDatas.Select((ActivitySummariesResponse x) => x.FK_Date).Max();
                        // Builds the single aggregate row. Durations, km, stops and
                        // air-conditioning minutes are summed over every row, Vmax is the maximum,
                        // and Varg is the mean over positive-km rows, or 0 when there are none.
                        // The formatted stop time covers all rows, while TotalTimeStops counts
                        // only positive-km rows. Name and plate come from the first row. Example:
                        // Varg values of 40 and 55 average 47.5, which Math.Round turns into 48
                        // because it rounds to even.
                        observableCollection.Add(new ActivitySummariesResponse
                        {
                            OrderNumber = 1,
                            NameType = list[0][0].NameType,
                            VehiclePlate = list[0][0].VehiclePlate,
                            JoinFK_Date = string.Format("{0} {1}", count, LocalizationResourceManager.Current["ACTIVITYSUMMARIESREPORT_LABEL_TITLEJOINNAMEDATE"].ToLower()),
                            JoinStartTimes = string.Format("{0} {1}", string.Format("{0:hh\\:mm}", startTimes), DateTimeHelper.FormatOnlyDate(fromDate)),
                            JoinEndTimes = string.Format("{0} {1}", string.Format("{0:hh\\:mm}", endTimes), DateTimeHelper.FormatOnlyDate(toDate)),
                            JoinActivityTimes = DateTimeHelper.FormatTimeSpan24h(new TimeSpan(ListDatas.Sum((ActivitySummariesResponse x) => x.ActivityTimes.Ticks))),
                            JoinTotalTimeStops = DateTimeHelper.FormatTimeSpan24h(new TimeSpan(ListDatas.Sum((ActivitySummariesResponse x) => x.TotalTimeStops.Ticks))),
                            TotalTimeStops = new TimeSpan(ListDatas.Where((ActivitySummariesResponse item) => { return item.TotalKmGps > 0; }).Sum((ActivitySummariesResponse x) => x.TotalTimeStops.Ticks)),
                            TotalKmGps = (float)Math.Round(ListDatas.Sum((ActivitySummariesResponse x) => x.TotalKmGps), 1),
                            KmOfMechanical = ListDatas.Sum((ActivitySummariesResponse x) => x.KmOfMechanical),
                            StopCount = ListDatas.Sum((ActivitySummariesResponse x) => x.StopCount),
                            MinutesOfAirConditioningOn = ListDatas.Sum((ActivitySummariesResponse x) => x.MinutesOfAirConditioningOn),
                            Vmax = ListDatas.Select((ActivitySummariesResponse x) => x.Vmax).Max(),
                            Varg = ListDatas.Any((ActivitySummariesResponse item) => item.TotalKmGps > 0)
                                ? (int)Math.Round(ListDatas.Where((ActivitySummariesResponse item) => { return item.TotalKmGps > 0; }).Average((ActivitySummariesResponse x) => x.Varg))
                                : 0
                        });
                        // Replaces the bound list with a new one-row collection; ListBeforeJoinDay
                        // still holds the per-day rows.
                        ListDatas = observableCollection;
                    }
                }
                else
                {
                    // With no rows to combine, the user is told so and the IsCombineDate filter
                    // entry, if there is one, is set to false. The IsCombineDate property itself
                    // is not changed here.
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_NODATAJOINDAY"], CountMinutesShowMessageReport);

                    ReportFilterParameter reportFilterParameter = FilterParameter.FirstOrDefault((ReportFilterParameter s) => s.Key == "IsCombineDate");
                    if (reportFilterParameter != null)
                    {
                        reportFilterParameter.ValueFilter = false;
                    }
                }
            }
            else
            {
                // Unticking restores the per-day rows saved before combining. This assigns the
                // same collection instance, not a copy.
                ListDatas = ListBeforeJoinDay;
            }
        }

        /// <summary>
        /// Generates PushReportDetailCommand. The tapped row is passed to the detail page under the
        /// key ReportDetail.
        /// </summary>
        [RelayCommand]
        private void PushReportDetail(ActivitySummariesResponse obj)
        {
            SafeExecute(async () =>
            {
                var navigationParameters = new NavigationParameters();
                navigationParameters.Add("ReportDetail", obj);
                await _navigationService.NavigateAsync("ActivitySummariesDetailPage", navigationParameters);
            });
        }

        /// <summary>
        /// Fills the summary values from ListBeforeJoinDay, so totals reflect per-day data whether
        /// or not days are combined. With no rows it changes nothing. The keys must match those
        /// created in SetupSummaryColumn.
        /// </summary>
        public override void SetSummaryValues()
        {
            if (ListBeforeJoinDay != null && ListBeforeJoinDay.Any())
            {
                // Activity durations are summed as ticks into a single TimeSpan before formatting.
                string value = DateTimeHelper.FormatTimeSpan24h(new TimeSpan(ListBeforeJoinDay.Sum((ActivitySummariesResponse x) => x.ActivityTimes.Ticks)));
                double value2 = Math.Round(ListBeforeJoinDay.Sum((ActivitySummariesResponse x) => x.TotalKmGps), 2);
                int value3 = ListBeforeJoinDay.Select((ActivitySummariesResponse x) => x.Vmax).Max();
                // Average speed over positive-km rows only. Math.Round(x, 2) is applied before the
                // int cast, so 45.678 becomes 45.68 and then 45: the result is truncated, not
                // rounded. It is 0 when no row has km.
                int value4 = ((ListBeforeJoinDay.Count((arg) => arg.TotalKmGps > 0) > 0) ? ((int)Math.Round(ListBeforeJoinDay.Where((ActivitySummariesResponse item) => { return item.TotalKmGps > 0; }).Average((ActivitySummariesResponse x) => x.Varg), 2)) : 0);
                SetSummaryColumnValue("ACTIVITYSUMMARIES_LABEL_STARTRUNTIME", value);
                string key = "ACTIVITYSUMMARIES_LABEL_KMGPS";
                SetSummaryColumnValue(key, $"{value2} km");
                string key2 = "ACTIVITYSUMMARIES_LABEL_KMREAL";
                SetSummaryColumnValue(key2, $"{Math.Round(ListBeforeJoinDay.Sum((ActivitySummariesResponse s) => s.KmOfMechanical), 2)} km");
                string key3 = "ACTIVITYSUMMARIES_LABEL_COUNTPARKING";
                SetSummaryColumnValue(key3, $"{ListBeforeJoinDay.Sum((ActivitySummariesResponse s) => s.StopCount)} {LocalizationResourceManager.Current["DETAILVEHICLE_LABEL_COUNT"]}");
                string key4 = "ACTIVITYSUMMARIES_LABEL_TURNONAIRCONDITIONER";
                SetSummaryColumnValue(key4, $"{ListBeforeJoinDay.Sum((ActivitySummariesResponse s) => s.MinutesOfAirConditioningOn)} {LocalizationResourceManager.Current["COMMON_LABEL_MINUTE"]}");
                string key5 = "ACTIVITYSUMMARIES_LABEL_MAXSPEED";
                SetSummaryColumnValue(key5, $"{value3} km");
                string key6 = "ACTIVITYSUMMARIES_LABEL_KMAVG";
                SetSummaryColumnValue(key6, $"{value4} km/h");
            }
        }

        public override void SetupSummaryColumn()
        {
            // Rebuilds the seven summary headers from scratch. Each ShowHideColumnKey is the key
            // SetSummaryValues uses to place its value, while the display name comes from a
            // separate resource key.
            SummaryColumns.Clear();
            SummaryColumns.Add(new SummaryColumn
            {
                ShowHideColumnKey = "ACTIVITYSUMMARIES_LABEL_STARTRUNTIME",
                DisplayName = LocalizationResourceManager.Current["ACTIVITYSUMMARIES_SUMJOINACTIVITYTIMES"]
            });
            SummaryColumns.Add(new SummaryColumn
            {
                ShowHideColumnKey = "ACTIVITYSUMMARIES_LABEL_KMGPS",
                DisplayName = LocalizationResourceManager.Current["ACTIVITYSUMMARIES_SUMTOTALKMGPS"]
            });
            SummaryColumns.Add(new SummaryColumn
            {
                ShowHideColumnKey = "ACTIVITYSUMMARIES_LABEL_KMREAL",
                DisplayName = LocalizationResourceManager.Current["ACTIVITYSUMMARIES_SUMKMOFMECHANICAL"]
            });
            SummaryColumns.Add(new SummaryColumn
            {
                ShowHideColumnKey = "ACTIVITYSUMMARIES_LABEL_COUNTPARKING",
                DisplayName = LocalizationResourceManager.Current["ACTIVITYSUMMARIES_SUMSTOPCOUNT"]
            });
            SummaryColumns.Add(new SummaryColumn
            {
                ShowHideColumnKey = "ACTIVITYSUMMARIES_LABEL_TURNONAIRCONDITIONER",
                DisplayName = LocalizationResourceManager.Current["ACTIVITYSUMMARIES_SUMMINUTESOFAIRCONDITIONINGON"]
            });
            SummaryColumns.Add(new SummaryColumn
            {
                ShowHideColumnKey = "ACTIVITYSUMMARIES_LABEL_MAXSPEED",
                DisplayName = LocalizationResourceManager.Current["ACTIVITYSUMMARIES_MAXVMAX"]
            });
            SummaryColumns.Add(new SummaryColumn
            {
                ShowHideColumnKey = "ACTIVITYSUMMARIES_LABEL_KMAVG",
                DisplayName = LocalizationResourceManager.Current["ACTIVITYSUMMARIES_ARGVARG"]
            });
        }

        public override void SetViewFilter()
        {
            // Registers the filter view and a single parameter carrying the current IsCombineDate,
            // which DisplayFilter later reads back.
            base.SetViewFilter();
            FilterView = new ActivitySummaryFilter();
            FilterParameter = new List<ReportFilterParameter>
            {
                new ReportFilterParameter
                {
                    Key = "IsCombineDate",
                    ValueFilter = IsCombineDate
                }
            };
        }

        public override void DisplayFilter(List<ReportFilterParameter> obj)
        {
            base.DisplayFilter(obj);
            foreach (ReportFilterParameter item in obj)
            {
                if (item.Key == "IsCombineDate")
                {
                    // ValueFilter must hold a bool, because unboxing null or another type throws.
                    // Assigning a changed value runs OnEnableCombineDate.
                    IsCombineDate = (bool)item.ValueFilter!;
                }
            }
        }

        public override void DisplayColumnHide()
        {
            base.DisplayColumnHide();
            // Loads stored column settings for this table and the current language. If any exist,
            // their titles are localized and they become SettingColumns; otherwise defaults are
            // seeded.
            List<ShowHideColumnResponse> list = _showHideColumnService.Find((r) => r.IDTable == ShowHideColumnTableID && r.LanguageID == _settingsService.CurrentLanguage.Id).ToList();
            if (list != null && list.Count > 0)
            {
                // Sets each localized title before publishing the list. The return then skips the
                // seeding below.
                using (List<ShowHideColumnResponse>.Enumerator enumerator = list.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        ShowHideColumnResponse current = enumerator.Current;
                        current.Title = LocalizationResourceManager.Current[current.Key];
                    }
                    SettingColumns = list.ToObservableCollection();
                    return;
                }
            }
            AddListSettingDB();
        }

        /// <summary>
        /// Seeds eleven default column settings, all visible, saves them through the service, then
        /// localizes their titles and publishes them. STARTENDTIME is the only entry with IsEnable
        /// false, and the Excel writer emits that column whatever its setting.
        /// </summary>
        private void AddListSettingDB()
        {
            List<ShowHideColumnResponse> list = new List<ShowHideColumnResponse>();
            list.Add(new ShowHideColumnResponse
            {
                IDTable = ShowHideColumnTableID,
                Id = 1L,
                Key = "ACTIVITYSUMMARIES_LABEL_DATETIME",
                Value = true,
                IsEnable = true
            });
            list.Add(new ShowHideColumnResponse
            {
                IDTable = ShowHideColumnTableID,
                Id = 2L,
                Key = "ACTIVITYSUMMARIES_LABEL_STARTENDTIME",
                Value = true,
                IsEnable = false
            });
            list.Add(new ShowHideColumnResponse
            {
                IDTable = ShowHideColumnTableID,
                Id = 3L,
                Key = "ACTIVITYSUMMARIES_LABEL_STARTRUNTIME",
                Value = true,
                IsEnable = true
            });
            list.Add(new ShowHideColumnResponse
            {
                IDTable = ShowHideColumnTableID,
                Id = 4L,
                Key = "ACTIVITYSUMMARIES_LABEL_TIMEPARKING",
                Value = true,
                IsEnable = true
            });
            list.Add(new ShowHideColumnResponse
            {
                IDTable = ShowHideColumnTableID,
                Id = 5L,
                Key = "ACTIVITYSUMMARIES_LABEL_KMGPS",
                Value = true,
                IsEnable = true
            });
            list.Add(new ShowHideColumnResponse
            {
                IDTable = ShowHideColumnTableID,
                Id = 6L,
                Key = "ACTIVITYSUMMARIES_LABEL_KMREAL",
                Value = true,
                IsEnable = true
            });
            list.Add(new ShowHideColumnResponse
            {
                IDTable = ShowHideColumnTableID,
                Id = 7L,
                Key = "ACTIVITYSUMMARIES_LABEL_TYPE_VEHICLE",
                Value = true,
                IsEnable = true
            });
            list.Add(new ShowHideColumnResponse
            {
                IDTable = ShowHideColumnTableID,
                Id = 8L,
                Key = "ACTIVITYSUMMARIES_LABEL_COUNTPARKING",
                Value = true,
                IsEnable = true
            });
            list.Add(new ShowHideColumnResponse
            {
                IDTable = ShowHideColumnTableID,
                Id = 9L,
                Key = "ACTIVITYSUMMARIES_LABEL_TURNONAIRCONDITIONER",
                Value = true,
                IsEnable = true
            });
            list.Add(new ShowHideColumnResponse
            {
                IDTable = ShowHideColumnTableID,
                Id = 10L,
                Key = "ACTIVITYSUMMARIES_LABEL_MAXSPEED",
                Value = true,
                IsEnable = true
            });
            list.Add(new ShowHideColumnResponse
            {
                IDTable = ShowHideColumnTableID,
                Id = 11L,
                Key = "ACTIVITYSUMMARIES_LABEL_KMAVG",
                Value = true,
                IsEnable = true
            });
            // The defaults are persisted before their titles are localized.
            _showHideColumnService.AddRange(list);
            foreach (ShowHideColumnResponse item in list)
            {
                item.Title = LocalizationResourceManager.Current[item.Key];
            }
            SettingColumns = list.ToObservableCollection();
        }

        public override void ExportDataToExcel()
        {
            base.ExportDataToExcel();
            // The HUDService is disposed when the using block ends, whichever branch runs.
            using (new HUDService(""))
            {
                // Exports ListDatas, so a combined view exports its single aggregate row. The
                // success or error message follows the result of FillDataToExcell.
                ObservableCollection<ActivitySummariesResponse>? observableCollection = ListDatas;
                if (observableCollection != null && observableCollection.Count > 0)
                {
                    if (!FillDataToExcell(observableCollection))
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
        /// Writes the title, date range and vehicle code on rows 1 to 3, each merged across the
        /// header columns. The header goes on row 4, one row per item starts at row 5, and a totals
        /// row follows. The column counter num2 starts at 1 for the row number and advances only
        /// for visible columns. Header, data and totals must therefore check settings in the same
        /// order to stay aligned.
        /// </summary>
        public override void FillDataTableExcell<TResult>(IList<TResult> data, ref IWorksheet worksheet)
        {
            try
            {
                // data must be an ObservableCollection of ActivitySummariesResponse. Otherwise
                // listOriginal is null and its first use throws, which ends in the catch below.
                ObservableCollection<ActivitySummariesResponse> listOriginal = data as ObservableCollection<ActivitySummariesResponse>;
                int num = 4;
                int num2 = 1;
                worksheet.Range[num, 1].Text = LocalizationResourceManager.Current["COMMON_REPORT_ROWNUMBER"];
                if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_DATETIME" && c.Value))
                {
                    num2++;
                    worksheet.Range[num, num2].Text = LocalizationResourceManager.Current["ACTIVITYSUMMARIES_LABEL_DATETIME"];
                }
                num2++;
                // The start/end column is always written, whatever its setting.
                worksheet.Range[num, num2].Text = LocalizationResourceManager.Current["ACTIVITYSUMMARIES_LABEL_STARTENDTIME"];
                if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_STARTRUNTIME" && c.Value))
                {
                    num2++;
                    worksheet.Range[num, num2].Text = LocalizationResourceManager.Current["ACTIVITYSUMMARIES_LABEL_STARTRUNTIME"];
                }
                if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_TIMEPARKING" && c.Value))
                {
                    num2++;
                    worksheet.Range[num, num2].Text = LocalizationResourceManager.Current["ACTIVITYSUMMARIES_LABEL_TIMEPARKING"];
                }
                if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_KMGPS" && c.Value))
                {
                    num2++;
                    worksheet.Range[num, num2].Text = LocalizationResourceManager.Current["ACTIVITYSUMMARIES_LABEL_KMGPS"];
                }
                if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_KMREAL" && c.Value))
                {
                    num2++;
                    worksheet.Range[num, num2].Text = LocalizationResourceManager.Current["ACTIVITYSUMMARIES_LABEL_KMREAL"];
                }
                if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_TYPE_VEHICLE" && c.Value))
                {
                    num2++;
                    worksheet.Range[num, num2].Text = LocalizationResourceManager.Current["ACTIVITYSUMMARIES_LABEL_TYPE_VEHICLE"];
                }
                if (SettingColumns.Any((c) => c.Key == "COMMON_LABEL_VEHICLEPLATE" && c.Value))
                {
                    num2++;
                    worksheet.Range[num, num2].Text = LocalizationResourceManager.Current["COMMON_LABEL_VEHICLEPLATE"];
                }
                if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_COUNTPARKING" && c.Value))
                {
                    num2++;
                    worksheet.Range[num, num2].Text = LocalizationResourceManager.Current["ACTIVITYSUMMARIES_LABEL_COUNTPARKING"];
                }
                if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_TURNONAIRCONDITIONER" && c.Value))
                {
                    num2++;
                    worksheet.Range[num, num2].Text = LocalizationResourceManager.Current["ACTIVITYSUMMARIES_LABEL_TURNONAIRCONDITIONER"];
                }
                if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_MAXSPEED" && c.Value))
                {
                    num2++;
                    worksheet.Range[num, num2].Text = LocalizationResourceManager.Current["ACTIVITYSUMMARIES_LABEL_MAXSPEED"];
                }
                if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_KMAVG" && c.Value))
                {
                    num2++;
                    worksheet.Range[num, num2].Text = LocalizationResourceManager.Current["ACTIVITYSUMMARIES_LABEL_KMAVG"];
                }
                // Styles the header across the columns actually written. With only the eleven
                // default settings, all on, num2 ends at 12.
                worksheet.Range[num, 1, num, num2].CellStyle.Font.Bold = true;
                worksheet.Range[num, 1, num, num2].CellStyle.ColorIndex = ExcelKnownColors.Sky_blue;
                worksheet.Range[1, 1].Text = LocalizationResourceManager.Current["ACTIVITYSUMMARIES_TITLE"];
                worksheet.Range[1, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                worksheet.Range[1, 1].CellStyle.Font.Bold = true;
                worksheet.Range[1, 1].CellStyle.Font.Size = 16.0;
                worksheet.Range[1, 1, 1, num2].Merge();
                worksheet.Range[2, 1].Text = LocalizationResourceManager.Current["COMMON_LABEL_FROMDATE"] + ": " + DateTimeHelper.FormatOnlyDate(FromDate) + " " + LocalizationResourceManager.Current["COMMON_LABEL_TODATE"] + ": " + DateTimeHelper.FormatOnlyDate(ToDate);
                worksheet.Range[2, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                worksheet.Range[2, 1, 2, num2].Merge();
                // Row 3 shows the selected vehicle's PrivateCode, not the plate stored on each
                // row.
                worksheet.Range[3, 1].Text = LocalizationResourceManager.Current["COMMON_LABEL_VEHICLEPLATE"] + ": " + VehicleSelect.PrivateCode;
                worksheet.Range[3, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;
                worksheet.Range[3, 1, 3, num2].Merge();
                // Each item starts a new row and resets num2 to 1, so its cells line up under the
                // header.
                for (int i = 0; i < listOriginal.Count; i++)
                {
                    num++;
                    num2 = 1;
                    worksheet.Range[num, 1].Text = listOriginal[i].OrderNumber.ToString();
                    if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_DATETIME" && c.Value))
                    {
                        num2++;
                        worksheet.Range[num, num2].Text = listOriginal[i].JoinFK_Date;
                    }
                    num2++;
                    worksheet.Range[num, num2].Text = listOriginal[i].JoinStartTimes + " - " + listOriginal[i].JoinEndTimes;
                    if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_STARTRUNTIME" && c.Value))
                    {
                        num2++;
                        worksheet.Range[num, num2].Text = listOriginal[i].JoinActivityTimes;
                    }
                    if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_TIMEPARKING" && c.Value))
                    {
                        num2++;
                        worksheet.Range[num, num2].Text = listOriginal[i].JoinTotalTimeStops;
                    }
                    if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_KMGPS" && c.Value))
                    {
                        num2++;
                        // The 0.##### format prints up to five decimals without trailing zeros:
                        // 12.5 gives 12.5 and 12.0 gives 12.
                        worksheet.Range[num, num2].Text = $"{listOriginal[i].TotalKmGps:0.#####}";
                    }
                    if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_KMREAL" && c.Value))
                    {
                        num2++;
                        worksheet.Range[num, num2].Text = $"{listOriginal[i].KmOfMechanical:0.#####}";
                    }
                    if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_TYPE_VEHICLE" && c.Value))
                    {
                        num2++;
                        worksheet.Range[num, num2].Text = listOriginal[i].NameType;
                    }
                    if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_VEHICLEPLATE" && c.Value))
                    {
                        num2++;
                        worksheet.Range[num, num2].Text = listOriginal[i].VehiclePlate;
                    }
                    if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_COUNTPARKING" && c.Value))
                    {
                        num2++;
                        worksheet.Range[num, num2].Text = listOriginal[i].StopCount.ToString();
                    }
                    if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_TURNONAIRCONDITIONER" && c.Value))
                    {
                        num2++;
                        worksheet.Range[num, num2].Text = listOriginal[i].MinutesOfAirConditioningOn.ToString();
                    }
                    if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_MAXSPEED" && c.Value))
                    {
                        num2++;
                        worksheet.Range[num, num2].Text = listOriginal[i].Vmax.ToString();
                    }
                    if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_KMAVG" && c.Value))
                    {
                        num2++;
                        worksheet.Range[num, num2].Text = $"{listOriginal[i].Varg:0.#####}";
                    }
                }
                // Borders cover the header and data rows. Here num2 is the last row's column
                // count, or the header's count when there are no rows.
                worksheet.Range[4, 1, num, num2].BorderAround();
                worksheet.Range[4, 1, num, num2].BorderInside(ExcelLineStyle.Thin);
                // The totals row sits directly below the bordered block. Columns without a total
                // are skipped by advancing num2 without writing.
                num++;
                num2 = 1;
                if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_DATETIME" && c.Value))
                {
                    num2++;
                }
                num2++;
                if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_STARTRUNTIME" && c.Value))
                {
                    num2++;
                    // A single row, such as the combined one, already carries its summed activity
                    // text, so that text is reused. Otherwise ticks are summed: rows of 3 h 20 min
                    // and 5 h 10 min give 8 h 30 min before formatting.
                    if (data.Count == 1)
                    {
                        worksheet.Range[num, num2].Text = listOriginal[0].JoinActivityTimes;
                    }
                    else
                    {
                        worksheet.Range[num, num2].Text = DateTimeHelper.FormatTimeSpan24h(new TimeSpan(listOriginal.Sum((ActivitySummariesResponse x) => x.ActivityTimes.Ticks)));
                    }
                }
                if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_TIMEPARKING" && c.Value))
                {
                    num2++;
                }
                if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_KMGPS" && c.Value))
                {
                    num2++;
                    // The GPS km total keeps two decimals, while the mechanical km total below is
                    // rounded to one.
                    worksheet.Range[num, num2].Text = Math.Round(listOriginal.Sum((ActivitySummariesResponse x) => x.TotalKmGps), 2).ToString();
                }
                if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_KMREAL" && c.Value))
                {
                    num2++;
                    worksheet.Range[num, num2].Text = $"{Math.Round(listOriginal.Sum((ActivitySummariesResponse x) => x.KmOfMechanical), 1):0.#####}";
                }
                if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_TYPE_VEHICLE" && c.Value))
                {
                    num2++;
                }
                if (SettingColumns.Any((c) => c.Key == "COMMON_LABEL_VEHICLEPLATE" && c.Value))
                {
                    num2++;
                }
                if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_COUNTPARKING" && c.Value))
                {
                    num2++;
                    worksheet.Range[num, num2].Text = listOriginal.Sum((ActivitySummariesResponse x) => x.StopCount).ToString();
                }
                if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_TURNONAIRCONDITIONER" && c.Value))
                {
                    num2++;
                    worksheet.Range[num, num2].Text = listOriginal.Sum((ActivitySummariesResponse x) => x.MinutesOfAirConditioningOn).ToString();
                }
                if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_MAXSPEED" && c.Value))
                {
                    num2++;
                    worksheet.Range[num, num2].Text = listOriginal.Select((ActivitySummariesResponse x) => x.Vmax).Max().ToString();
                }
                if (SettingColumns.Any((c) => c.Key == "ACTIVITYSUMMARIES_LABEL_KMAVG" && c.Value))
                {
                    num2++;
                    // Averages Varg over positive-km rows only, rounds the mean, then casts it to
                    // int. With no such rows, Average throws InvalidOperationException and the
                    // catch logs it.
                    worksheet.Range[num, num2].Text = ((int)Math.Round(listOriginal.Where((ActivitySummariesResponse item) => { return item.TotalKmGps > 0; }).Average((ActivitySummariesResponse x) => x.Varg))).ToString();
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged with the method name and not rethrown, so the sheet keeps
                // whatever was written before it.
                Logger.WriteError(MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
