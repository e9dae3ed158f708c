/*
 * Lists the user's hidden vehicles from the session's online vehicle cache, filtered by a chosen
 * vehicle, a flag mask and vehicle groups. The list is rebuilt whenever any of these changes. The
 * filter state lives in three fields that go out to the filter page and come back through
 * OnNavigatedParameter, and every return path ends in SearchVehicleHide. Showing a vehicle again
 * asks for confirmation, sends flag 0 to the hide service and clears the cached flags, so the next
 * search drops the vehicle. The fee-notice setting is saved to the user's settings on change and
 * copied locally only once the save succeeds.
 */
using PelleNix.Core.Helpers;
using PelleNix.Core.Styles;
using PelleNix.Utilities.Logger;
using SylaLor.Core.Extension;
using SylaLor.Core.Features.HideVehicle.Models;
using Syncfusion.XlsIO;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The user's hidden vehicles (hidden on the map, from every feature, or with their data to the
    /// road authority stopped), narrowed to one vehicle or by the filter page. A row opens its hide
    /// settings or history, or shows the vehicle again; the list goes to Excel. The check box stops
    /// the fee notices for hidden vehicles.
    /// </summary>
    public partial class VehicleHideViewModel : GpsViewModelBase
    {
        /// <summary>
        /// Content type of the .xlsx file handed to the save-and-view service.
        /// </summary>
        private const string ExcelContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";

        /// <summary>
        /// The fee message ids of a vehicle whose service fee is unpaid.
        /// </summary>
        private static readonly int[] DebtMessageIds = [1, 2, 3, 128];

        private readonly IVehicleHideService _vehicleHideService;
        private readonly IUserService _userService;
        /// <summary>
        /// Groups from the filter page; an empty list means no group filter.
        /// </summary>
        private List<int> filterVehicleGroups = [];
        /// <summary>
        /// Bit mask from the filter page; null means no flag filter.
        /// </summary>
        private int? filterFlag;
        /// <summary>
        /// Only stored to pass back to the filter page, so it can show the group names.
        /// </summary>
        private List<VehicleGroupRespone> filterVehicleGroupFull;
        /// <summary>
        /// Stays false until Initialize has loaded the stored setting, so that first assignment is
        /// not saved back.
        /// </summary>
        private bool isLoaded;

        [ObservableProperty]
        private Vehicle vehicleSelect = new();

        [ObservableProperty]
        private ObservableCollection<VehicleHideModel> listVehicleHide = [];

        [ObservableProperty]
        private bool isHideNotificationDebtVehicle;

        [ObservableProperty]
        private bool isShowWarningDebt;

        public VehicleHideViewModel(ViewModelBaseServices baseServices, IVehicleHideService vehicleHideService, IUserService userService) : base(baseServices)
        {
            _vehicleHideService = vehicleHideService;
            _userService = userService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // Set before isLoaded becomes true, so the change handler returns without saving.
            IsHideNotificationDebtVehicle = MobileUserSettingHelper.DisableFeeBAPNotifyForHiddenVehicles;
            isLoaded = true;
            SearchVehicleHide();
        }

        /// <summary>
        /// Back from the vehicle picker ("Vehicle"), the filter ("Flag", "VehicleGroups") or a
        /// page that changed a vehicle's hiding ("IsReload").
        /// </summary>
        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            if (parameters == null) return;
            if (parameters.TryGetValue("Vehicle", out Vehicle vehicle) && vehicle != null)
            {
                VehicleSelect = vehicle;
                SearchVehicleHide();
            }
            // The single | makes both lookups run, so flag and groups are both read even when only
            // one key is present. A missing flag becomes null and missing groups become an empty
            // list.
            if (parameters.TryGetValue("Flag", out int? flag) | parameters.TryGetValue("VehicleGroups", out List<int> groups))
            {
                filterFlag = flag;
                filterVehicleGroups = groups ?? [];
                parameters.TryGetValue("VehicleGroupFull", out filterVehicleGroupFull);
                SearchVehicleHide();
            }
            // Sent by pages that changed hiding, so the list is rebuilt from the updated cache.
            if (parameters.TryGetValue("IsReload", out bool isReload) && isReload)
            {
                SearchVehicleHide();
            }
        }

        /// <summary>
        /// The user's choice (not the stored value shown at start) is saved.
        /// </summary>
        partial void OnIsHideNotificationDebtVehicleChanged(bool value)
        {
            // Skips saving while Initialize loads the stored value.
            if (!isLoaded) return;
            var setting = new Configuration { Name = "DisableFeeBAPNotifyForHiddenVehicles", Value = value.ToString() };
            RunOnBackground(async () => await _userService.SetUserSettings(new UserSettingsRequest
            {
                UserID = CurrentUserGoto.UserID,
                ListUserSettings = [setting],
                ExecutedByUser = CurrentUserGoto.UserID
            }), result =>
            {
                // The local copy changes only after the server accepts, so a failed save leaves
                // the stored setting as it was.
                if (result?.data == true) MobileUserSettingHelper.Set(setting.Name, setting.Value);
                else _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_ERROR"]);
            });
        }

        [RelayCommand]
        private void SearchVehicleHide()
        {
            // A vehicle is listed only if its flags are non-zero and match every active filter.
            // Flags 5 pass filterFlag 4, but flags 1 do not; with groups [2, 9] the vehicle must
            // belong to group 2 or 9. Rows are ordered by PrivateCode.
            var vehicles = (SessionStorage.ListVehicleOnline ?? []).Where(v => v.Flags != 0
                && (VehicleSelect == null || VehicleSelect.VehicleId <= 0 || v.VehicleId == VehicleSelect.VehicleId)
                && (filterFlag == null || (v.Flags & filterFlag.Value) != 0)
                && (filterVehicleGroups.Count == 0 || v.GroupIds().Any(filterVehicleGroups.Contains)))
                .OrderBy(v => v.PrivateCode).ToList();
            // IsBGTForward is true while bit 4 is clear, so flags 1 give true and flags 5 give
            // false. The plate turns red when the vehicle's MessageId is one of DebtMessageIds.
            ListVehicleHide = vehicles.Select(v => new VehicleHideModel
            {
                VehicleID = v.VehicleId,
                VehiclePlate = v.VehiclePlate,
                PrivateCode = v.PrivateCode,
                GroupIDs = v.GroupIds().ToList(),
                HiddenFlagsName = v.Flags.GetHiddenFlagsName(),
                IsBGTForward = (v.Flags & 4) == 0,
                Color = DebtMessageIds.Contains(v.MessageId) ? AppColors.RedColor : AppColors.TextPrimaryColor
            }).ToObservableCollection();
            // The warning looks only at the filtered list, not at every cached vehicle.
            IsShowWarningDebt = vehicles.Any(v => DebtMessageIds.Contains(v.MessageId));
        }

        [RelayCommand]
        private void SelectVehicleNoHide()
        {
            // The current choice goes along so the picker can start from it.
            SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/VehicleLookUpPage", new NavigationParameters { { "Vehicle", VehicleSelect } }));
        }

        [RelayCommand]
        private void GotoFilterPage()
        {
            // Sends the current filter so the filter page opens with it selected; its confirm
            // comes back through OnNavigatedParameter.
            SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/VehicleHideFilterPage", new NavigationParameters
            {
                { "Flag", filterFlag },
                { "VehicleGroups", filterVehicleGroups },
                { "VehicleGroupFull", filterVehicleGroupFull }
            }));
        }

        [RelayCommand]
        private void AddVehicleHide()
        {
            SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/VehiceHideAddVehiclePage"));
        }

        [RelayCommand]
        private void GotoEditHideStatus(VehicleHideModel item)
        {
            if (item == null) return;
            // The hide settings page needs the cached online vehicle, so a row whose vehicle is no
            // longer cached does nothing.
            var vehicle = SessionStorage.ListVehicleOnline?.FirstOrDefault(v => v.VehicleId == item.VehicleID);
            if (vehicle == null) return;
            SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/VehicleHideAddPage", new NavigationParameters { { "ListVehicleSelected", new List<VehicleOnline> { vehicle } } }));
        }

        [RelayCommand]
        private void GotoHideHistory(VehicleHideModel item)
        {
            if (item == null) return;
            // A minimal Vehicle is built from the row's id, plate and code.
            SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/VehicleHideHistoryPage", new NavigationParameters
            {
                { "Vehicle", new Vehicle { VehicleId = item.VehicleID, VehiclePlate = item.VehiclePlate, PrivateCode = item.PrivateCode } }
            }));
        }

        /// <summary>
        /// Shows the vehicle again everywhere (its flags back to 0) once the user confirms.
        /// </summary>
        [RelayCommand]
        private void SendRemoveHide(VehicleHideModel item)
        {
            if (item == null) return;
            SafeExecute(async () =>
            {
                // The dialog text includes the vehicle's code; if the user declines, no request is
                // sent.
                if (!await _dialogpopup.ShowConfirmationDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"], LocalizationResourceManager.Current["HIDEVEHICLE_MESSAGE_CONFIRM_SHOW", item.PrivateCode])) return;
                RunOnBackground(async () => await _vehicleHideService.SendHideVehicle(new SendVehicleHideRequest
                {
                    CompanyID = CurrentUserGoto.CompanyID,
                    UserID = CurrentUserGoto.UserID,
                    ListVehicleID = [item.VehicleID],
                    Flag = 0
                }), result =>
                {
                    // Anything other than a true result counts as a failure and leaves the list
                    // unchanged.
                    if (result?.data != true)
                    {
                        _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_ERROR"]);
                        return;
                    }
                    var vehicle = SessionStorage.ListVehicleOnline?.FirstOrDefault(v => v.VehicleId == item.VehicleID);
                    // Clearing the cached flags is what removes the row, since the search keeps
                    // only non-zero flags.
                    if (vehicle != null) vehicle.Flags = 0;
                    _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["HIDEVEHICLE_MESSAGE_SHOW_SUCCESS", item.PrivateCode]);
                    SearchVehicleHide();
                });
            });
        }

        [RelayCommand]
        private void ExportToExcel()
        {
            // An empty list gives a warning instead of an empty workbook.
            if (ListVehicleHide.Count == 0)
            {
                _displayMessage.ShowMessageWarning(LocalizationResourceManager.Current["COMMON_LABEL_EMPTRY"]);
                return;
            }
            SafeExecute(() =>
            {
                using var engine = new ExcelEngine();
                var workbook = engine.Excel.Workbooks.Create(1);
                var sheet = workbook.Worksheets[0];
                string[] headers = ["COMMON_LABEL_VEHICLE", "COMMON_LABEL_VEHICLEPLATE", "HIDEVEHICLE_GRID_STATUS", "HIDEVEHICLE_LABEL_TCDB"];
                // XlsIO cells are 1-based, so the headers fill row 1, columns 1 to 4.
                for (var column = 0; column < headers.Length; column++)
                {
                    sheet.Range[1, column + 1].Text = LocalizationResourceManager.Current[headers[column]];
                    sheet.Range[1, column + 1].CellStyle.Font.Bold = true;
                }
                // Data starts at row 2, so list item 0 goes to row 2 and item n to row n + 2.
                for (var row = 0; row < ListVehicleHide.Count; row++)
                {
                    var item = ListVehicleHide[row];
                    sheet.Range[row + 2, 1].Text = item.PrivateCode;
                    sheet.Range[row + 2, 2].Text = item.VehiclePlate;
                    sheet.Range[row + 2, 3].Text = item.HiddenFlagsName;
                    // The transfer column gets a localized yes or no from IsBGTForward.
                    sheet.Range[row + 2, 4].Text = LocalizationResourceManager.Current[item.IsBGTForward ? "COMMON_YES" : "COMMON_NO"];
                }
                using var stream = new MemoryStream();
                workbook.SaveAs(stream);
                // The file name carries the local time to the second, so exports made in different
                // seconds get different names.
                ServiceHelpers.GetService<ISaveFileExcelService>().SaveAndView($"HiddenVehicles_{DateTime.Now:yyyyMMddHHmmss}.xlsx", ExcelContentType, stream);
            });
        }
    }
}
