/*
 * Runs the add-or-edit driver form. Initialize copies the passed driver, fills the fixed pick
 * lists from that copy and starts two background loads for users and RFID cards, whose callbacks
 * select the driver's current values. The vehicle comes back from the lookup page through
 * OnNavigatedParameter, and a picked photo replaces DriverImage on the copy. SaveDriver validates
 * the copy, builds one request from its fields and the current selections, and on success returns
 * to the previous page with "IsReloadDriver". The selected list items, not the copy's raw ids,
 * decide what is saved for licence class, employee type, gender, user, card and vehicle.
 */
using PelleNix.Core.Helpers;
using PelleNix.Core.Interfaces;
using PelleNix.Core.Models;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Service.Utilities;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// Adds a driver (IsUpdateDriver false) or edits one: the form's lists (licence classes,
    /// employee types, genders, the company's users and free RFID cards), the vehicle picked in the
    /// lookup, a new photo, and the save that sends the driver to the server.
    /// </summary>
    public partial class ModifyDriverViewModel : GpsViewModelBase
    {
        /// <summary>
        /// Each class is both key and label, so a stored LicenseType selects its item only on an
        /// exact string match. Any other value leaves no class selected, and the save then sends
        /// null.
        /// </summary>
        private static readonly string[] LicenseTypes = ["B1", "B2", "C", "D", "E", "FB2", "FC", "FD", "FE"];

        private readonly IDriverService _driverService;
        private readonly IMapper _mapper;

        /// <summary>
        /// Whether the page was opened from the menu (a modal page of its own).
        /// </summary>
        private bool isGotoMenu;

        /// <summary>
        /// The photo as the driver was opened with; another value is a newly picked file.
        /// </summary>
        private string openedImage;

        [ObservableProperty] private DriverInfoModel driverInfo = new();
        [ObservableProperty] private bool isUpdateDriver;
        [ObservableProperty] private List<ComboboxModel> listLicenseType = [];
        [ObservableProperty] private ComboboxModel selectedLicenseType;
        [ObservableProperty] private List<ComboboxModel> listEmployeeType = [];
        [ObservableProperty] private ComboboxModel selectedEmployeeType;
        [ObservableProperty] private List<ComboboxModel> listGender = [];
        [ObservableProperty] private ComboboxModel selectedGender;
        [ObservableProperty] private List<ComboboxModel> listUser = [];
        [ObservableProperty] private ComboboxModel selectedUser;
        [ObservableProperty] private List<ComboboxModel> listCard = [];
        [ObservableProperty] private ComboboxModel selectedCard;

        public ModifyDriverViewModel(ViewModelBaseServices baseServices, IDriverService driverService, IMapper mapper) : base(baseServices)
        {
            _driverService = driverService;
            _mapper = mapper;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // Only the key's presence counts, not its value; the flag is handed to GoBackAsync
            // after a successful save.
            isGotoMenu = parameters.ContainsKey("IsGotoMenu");
            if (parameters.TryGetValue("IsUpdateDriver", out bool isUpdate)) IsUpdateDriver = isUpdate;
            // Without a "Driver" parameter, or with a null one, the form keeps the empty
            // DriverInfo it was built with.
            if (parameters.TryGetValue("Driver", out DriverInfoModel driver) && driver is not null)
            {
                // The form edits a copy, so the list keeps its row until the save is done.
                DriverInfo = _mapper.MapProperties<DriverInfoModel>(driver);
            }
            // This is taken after the copy, so SaveDriver can tell a newly picked photo from the
            // one the driver was opened with.
            openedImage = DriverInfo.DriverImage;
            // A null or non-positive vehicle id leaves SelectedVehicle unset, and the save then
            // sends no vehicle.
            if (DriverInfo.FK_VehicleID is > 0)
            {
                SelectedVehicle = new Vehicle { VehicleId = DriverInfo.FK_VehicleID.Value, VehiclePlate = DriverInfo.VehiclePlate, PrivateCode = DriverInfo.PrivateCode };
            }

            ListLicenseType = LicenseTypes.Select(x => new ComboboxModel { Key = x, Value = x }).ToList();
            SelectedLicenseType = ListLicenseType.FirstOrDefault(x => (string)x.Key == DriverInfo.LicenseType);
            ListEmployeeType =
            [
                new ComboboxModel { Key = 1, Value = LocalizationResourceManager.Current["MODIFYDRIVER_LABEL_EMPLOYEETYPE_DRIVER"] },
                new ComboboxModel { Key = 2, Value = LocalizationResourceManager.Current["MODIFYDRIVER_LABEL_EMPLOYEETYPE_ASSISTANT"] },
            ];
            // An unknown or missing employee type falls back to the first item (key 1), which
            // matches the default of 1 that SaveDriver sends when nothing is selected.
            SelectedEmployeeType = ListEmployeeType.FirstOrDefault(x => (int)x.Key == DriverInfo.EmployeeType) ?? ListEmployeeType[0];
            ListGender =
            [
                new ComboboxModel { Key = 1, Value = LocalizationResourceManager.Current["MODIFYDRIVER_LABEL_MALE"] },
                new ComboboxModel { Key = 2, Value = LocalizationResourceManager.Current["MODIFYDRIVER_LABEL_FEMALE"] },
            ];
            // Unlike employee type, gender has no fallback: with no match it stays unselected and
            // the save sends null.
            SelectedGender = ListGender.FirstOrDefault(x => (int)x.Key == DriverInfo.Gender);
            // Both loads start after DriverInfo is set, because their callbacks select the
            // driver's current user and card from it.
            GetListUser();
            GetListCard();
        }

        /// <summary>
        /// The vehicle lookup hands the chosen vehicle back under "Vehicle".
        /// </summary>
        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            // A null vehicle or an id of 0 or less, as when the lookup closes without a choice,
            // keeps the current vehicle.
            if (parameters != null && parameters.TryGetValue("Vehicle", out Vehicle vehicle) && vehicle?.VehicleId > 0)
            {
                SelectedVehicle = vehicle;
            }
        }

        [RelayCommand]
        private void ChangeDriverAvatar()
        {
            SafeExecute(async () =>
            {
                var image = await PhotoHelper.SelectPhotoAsync();
                // A null or empty path, such as a cancelled pick, keeps the current photo.
                if (!string.IsNullOrEmpty(image))
                {
                    DriverInfo.DriverImage = image;
                }
            });
        }

        [RelayCommand]
        private void DateSelected()
        {
            // The dates are checked as soon as one is picked, so the error shows at once;
            // SaveDriver checks them again before sending.
            CheckLicenseDates();
        }

        [RelayCommand]
        private void SelectVehicleLookup()
        {
            SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/VehicleLookUpPage"));
        }

        [RelayCommand]
        private void SaveDriver()
        {
            // The property rules run first. The date check, which shows its own message, runs only
            // when they pass.
            if (!DriverInfo.Validator.ValidateProperties() || !CheckLicenseDates()) return;
            RunOnBackground(async () => await _driverService.ModifyDriver(new DriverModifyRequest
            {
                Id = DriverInfo.Id,
                FK_CompanyID = CurrentUserGoto.CompanyID,
                EmployeeCode = DriverInfo.EmployeeCode,
                DisplayName = DriverInfo.DisplayName,
                DriverLicense = DriverInfo.DriverLicense,
                LicenseType = (string)SelectedLicenseType?.Key,
                IssueLicenseDate = DriverInfo.IssueLicenseDate,
                ExpireLicenseDate = DriverInfo.ExpireLicenseDate,
                EmployeeType = (int?)SelectedEmployeeType?.Key ?? 1,
                Birthday = DriverInfo.Birthday,
                Gender = (int?)SelectedGender?.Key,
                IdentityNumber = DriverInfo.IdentityNumber,
                Mobile = DriverInfo.Mobile,
                Address = DriverInfo.Address,
                FK_UserID = (Guid?)SelectedUser?.Key,
                FK_VehicleID = SelectedVehicle?.VehicleId > 0 ? SelectedVehicle.VehicleId : null,
                FK_RFID = (int?)SelectedCard?.Key,
                // A newly picked photo goes as base64; the photo the driver had goes back as it was.
                DriverImage = DriverInfo.DriverImage != openedImage ? PhotoHelper.GetBase64StringForImage(DriverInfo.DriverImage) : DriverInfo.DriverImage,
                UpdatedByUser = CurrentUserGoto.UserID,
            }), response =>
            {
                // Success is judged only by a positive employee id in the reply. A null reply or
                // an id of 0 counts as failure, and the form stays open.
                if (response?.data?.PK_EmployeeID > 0)
                {
                    _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["MODIFYDRIVER_MESSAGE_SAVE_SUCCESS"], 5);
                    SafeExecute(async () => await _navigationService.GoBackAsync(new NavigationParameters { { "IsReloadDriver", true } }, isGotoMenu));
                }
                else
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["MODIFYDRIVER_MESSAGE_SAVE_FAIL"], 5);
                }
            });
        }

        /// <summary>
        /// The licence must be issued before it expires.
        /// </summary>
        private bool CheckLicenseDates()
        {
            // Equal issue and expiry dates pass.
            if (DriverInfo.IssueLicenseDate > DriverInfo.ExpireLicenseDate)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["MODIFYDRIVER_MESSAGE_ISSUEDATE_AFTER_EXPIREDATE"], 5);
                return false;
            }
            return true;
        }

        private void GetListUser()
        {
            RunOnBackground(async () => await _driverService.GetListUser(CurrentUserGoto.CompanyID), response =>
            {
                // A user without a full name shows as the user name alone, otherwise as "UserName
                // - FullName".
                ListUser = (response?.data ?? []).Select(x => new ComboboxModel { Key = x.Id, Value = string.IsNullOrEmpty(x.FullName) ? x.UserName : $"{x.UserName} - {x.FullName}" }).ToList();
                SelectedUser = ListUser.FirstOrDefault(x => (Guid)x.Key == DriverInfo.FK_UserID);
            }, false);
        }

        /// <summary>
        /// The cards no other driver holds.
        /// </summary>
        private void GetListCard()
        {
            RunOnBackground(async () => await _driverService.GetListCard(CurrentUserGoto.CompanyID), response =>
            {
                // && binds tighter than ||, so a card stays when it is free, or when it belongs to
                // this driver and the driver already has an id. For driver 15, cards held by 15 or
                // by nobody are listed and a card held by 9 is not; a new driver (Id 0) sees only
                // free cards.
                ListCard = (response?.data ?? []).Where(x => x.FK_EmployeeID is null || x.FK_EmployeeID == DriverInfo.Id && DriverInfo.Id > 0)
                    .Select(x => new ComboboxModel { Key = x.Id, Value = x.CardNumber }).ToList();
                // With no match, for example when the driver has no card, the card stays
                // unselected and the save sends null.
                SelectedCard = ListCard.FirstOrDefault(x => (int)x.Key == DriverInfo.FK_RFID);
            }, false);
        }
    }
}
