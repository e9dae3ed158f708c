using System.Collections.ObjectModel;
using PelleNix.Core.Extension;
using PelleNix.Core.Helpers;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Core.Widgets;
using PelleNix.Localization;
using PelleNix.Utilities.Logger;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Core.Features;
using SylaLor.Core.Interfaces;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Entities.ResponseEntity.Report.Base;
using SylaLor.Service.IService;
using Syncfusion.XlsIO;

namespace SylaLor.Core
{
    /// <summary>
    /// Base of the report screens: one vehicle and a date range in the header, a search that fills
    /// the report's own ListDatas, the columns the user shows or hides (stored per report table),
    /// the summary rows under the header, a filter sheet and the Excel export.
    /// </summary>
    public abstract partial class ReportGpsViewModelBase : GpsViewModelBase
    {
        private const string ExcelContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";

        protected readonly IReportService _reportService;
        protected readonly IShowHideColumnService _showHideColumnService;
        protected readonly IGpsSettingsService _settingsService;

        /// <summary>
        /// Start of the range; the header's segments set it (today, 7 days, 15 days) or the user
        /// picks it (other).
        /// </summary>
        [ObservableProperty]
        private DateTime fromDate = DateTime.Today;

        [ObservableProperty]
        private DateTime toDate = DateTime.Today.AddDays(1).AddSeconds(-1);

        /// <summary>
        /// The header segment: 0 today, 1 the last 7 days, 2 the last 15 days, 3 a range the user
        /// picks.
        /// </summary>
        [ObservableProperty]
        private int currentTimeSelectType;

        /// <summary>
        /// The report's vehicle; an empty vehicle (VehicleId 0) until one is chosen.
        /// </summary>
        [ObservableProperty]
        private Vehicle vehicleSelect = new();

        /// <summary>
        /// Pages of the on-screen pager (10 rows each); the report sets it after a search.
        /// </summary>
        [ObservableProperty]
        private int pageCount;

        /// <summary>
        /// The report's columns and whether each is shown; the grid columns, the Excel sheet and
        /// the summary rows follow it.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<ShowHideColumnResponse> settingColumns = [];

        [ObservableProperty]
        private bool isEnableButtonExcell;

        [ObservableProperty]
        private bool isFilterButtonVisible;

        [ObservableProperty]
        private bool isHelpInfoButtonVisible;

        protected ReportGpsViewModelBase(ViewModelBaseServices baseServices) : base(baseServices)
        {
            _reportService = ServiceHelpers.GetService<IReportService>();
            _showHideColumnService = ServiceHelpers.GetService<IShowHideColumnService>();
            _settingsService = ServiceHelpers.GetService<IGpsSettingsService>();
        }

        /// <summary>
        /// The report's table id in the stored column settings.
        /// </summary>
        public virtual int ShowHideColumnTableID { get; set; }

        public int PageIndex { get; set; } = 1;

        /// <summary>
        /// 0 asks the server for every row; the screen pages the rows itself.
        /// </summary>
        public int PageSize { get; set; }

        /// <summary>
        /// How long (seconds) the report's messages stay on screen.
        /// </summary>
        public int CountMinutesShowMessageReport { get; set; } = 5;

        /// <summary>
        /// The totals shown under the header; SetupSummaryColumn fills it and SetSummaryValues sets
        /// the values through SetSummaryColumnValue.
        /// </summary>
        public ObservableCollection<SummaryColumn> SummaryColumns { get; } = [];

        /// <summary>
        /// The report's own filter view, set by SetViewFilter and shown inside the filter sheet.
        /// </summary>
        public ContentView FilterView { get; set; }

        /// <summary>
        /// The values the filter sheet edits, seeded by SetViewFilter.
        /// </summary>
        public List<ReportFilterParameter> FilterParameter { get; set; } = [];

        /// <summary>
        /// Takes the vehicle the page was opened for ("Vehicle"), loads the column settings and the
        /// summary rows, and shows the filter button when the report has a filter view.
        /// </summary>
        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            if (parameters != null && parameters.TryGetValue("Vehicle", out Vehicle vehicle) && vehicle?.VehicleId > 0)
            {
                VehicleSelect = vehicle;
            }
            DisplayColumnHide();
            SetupSummaryColumn();
            SetViewFilter();
            IsFilterButtonVisible = FilterView != null;
        }

        /// <summary>
        /// The vehicle picker hands the chosen vehicle back under "Vehicle".
        /// </summary>
        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            if (parameters != null && parameters.TryGetValue("Vehicle", out Vehicle vehicle) && vehicle?.VehicleId > 0)
            {
                VehicleSelect = vehicle;
            }
        }

        /// <summary>
        /// The vehicle belongs to the previous company, so it is cleared.
        /// </summary>
        protected override void OnCompanyChanged(int companyID)
        {
            base.OnCompanyChanged(companyID);
            VehicleSelect = new Vehicle();
            PageCount = 0;
        }

        /// <summary>
        /// Asks the server for the report's rows and fills ListDatas.
        /// </summary>
        public virtual void SearchDataReport()
        {
        }

        /// <summary>
        /// Loads SettingColumns from the stored settings, or stores the report's defaults.
        /// </summary>
        public virtual void DisplayColumnHide()
        {
        }

        /// <summary>
        /// Writes the rows on screen to an Excel file through FillDataToExcell.
        /// </summary>
        public virtual void ExportDataToExcel()
        {
        }

        public virtual void SetSummaryValues()
        {
        }

        public virtual void SetupSummaryColumn()
        {
        }

        /// <summary>
        /// Writes the title, the header row and the rows into the sheet.
        /// </summary>
        public virtual void FillDataTableExcell<T>(IList<T> data, ref IWorksheet worksheet)
        {
        }

        /// <summary>
        /// Sets FilterView and seeds FilterParameter with the current filter values.
        /// </summary>
        public virtual void SetViewFilter()
        {
        }

        /// <summary>
        /// Takes the values the filter sheet hands back.
        /// </summary>
        public virtual void DisplayFilter(List<ReportFilterParameter> obj)
        {
            FilterParameter = obj;
        }

        /// <summary>
        /// Sets the summary row's value; the row shows while its column is shown.
        /// </summary>
        public void SetSummaryColumnValue(string key, object value)
        {
            var column = SummaryColumns.FirstOrDefault(c => c.ShowHideColumnKey == key);
            if (column is null) return;
            column.SumValue = value;
            column.IsRowVisible = IsColumnShown(key);
        }

        /// <summary>
        /// Builds a one-sheet workbook, lets the report fill it and hands the .xlsx to the device's
        /// Excel saver. False when anything failed.
        /// </summary>
        protected bool FillDataToExcell<T>(IList<T> data)
        {
            try
            {
                using var engine = new ExcelEngine();
                var workbook = engine.Excel.Workbooks.Create(1);
                IWorksheet worksheet = workbook.Worksheets[0];
                FillDataTableExcell(data, ref worksheet);
                using var stream = new MemoryStream();
                workbook.SaveAs(stream);
                ServiceHelpers.GetService<ISaveFileExcelService>().SaveAndView($"{MenuKey}_{DateTime.Now:yyyyMMddHHmmss}.xlsx", ExcelContentType, stream);
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError(nameof(FillDataToExcell), ex);
                return false;
            }
        }

        /// <summary>
        /// Checks the vehicle and the range, then runs the report's search from the first page.
        /// </summary>
        [RelayCommand]
        protected void SearchData()
        {
            if (VehicleSelect is null || VehicleSelect.VehicleId <= 0)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_SELECTVEHICLE"], CountMinutesShowMessageReport);
                return;
            }
            if (FromDate > ToDate)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_REPORT_MESSAGE_STARTTIMEGREATERENDTIME"], CountMinutesShowMessageReport);
                return;
            }
            PageIndex = 1;
            SearchDataReport();
        }

        [RelayCommand]
        private void SelectVehicleReportLookup()
        {
            SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/VehicleLookUpPage"));
        }

        [RelayCommand]
        private void DateSelected()
        {
            if (FromDate > ToDate)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_REPORT_MESSAGE_STARTTIMEGREATERENDTIME"], CountMinutesShowMessageReport);
            }
        }

        [RelayCommand]
        private void ExportExcel()
        {
            SafeExecute(() => ExportDataToExcel());
        }

        /// <summary>
        /// Opens the report's filter view in the filter sheet; applied values go to DisplayFilter
        /// and, with a vehicle chosen, the report is searched again.
        /// </summary>
        [RelayCommand]
        private void OpenPopupFilter()
        {
            SafeExecute(async () =>
            {
                SetViewFilter();
                if (FilterView is null) return;
                var sheet = new BottomSheetFilter(FilterParameter) { PageContent = FilterView };
                var result = await Drawer.Open<List<ReportFilterParameter>>(sheet);
                if (result is null) return;
                DisplayFilter(result);
                if (VehicleSelect?.VehicleId > 0) SearchData();
            });
        }

        /// <summary>
        /// Opens the column sheet; saved choices are stored for this report and shown at once.
        /// </summary>
        [RelayCommand]
        private void ShowHideColumn()
        {
            SafeExecute(async () =>
            {
                var result = await Drawer.Open<List<ShowHideColumnResponse>>(new BottomSheetColumn(SettingColumns.ToList()));
                if (result is null) return;
                _showHideColumnService.AddRange(result);
                SettingColumns = result.ToObservableCollection();
            });
        }

        partial void OnCurrentTimeSelectTypeChanged(int value)
        {
            if (value > 2) return;
            FromDate = value switch
            {
                1 => DateTime.Today.AddDays(-6),
                2 => DateTime.Today.AddDays(-14),
                _ => DateTime.Today
            };
            ToDate = DateTime.Today.AddDays(1).AddSeconds(-1);
        }

        partial void OnSettingColumnsChanged(ObservableCollection<ShowHideColumnResponse> value)
        {
            foreach (var column in SummaryColumns)
            {
                column.IsRowVisible = column.SumValue != null && IsColumnShown(column.ShowHideColumnKey);
            }
        }

        /// <summary>
        /// A column without a setting counts as shown.
        /// </summary>
        private bool IsColumnShown(string key) => SettingColumns?.FirstOrDefault(c => c.Key == key) is not { Value: false };
    }
}
