/*
 * A view model for a form that adds or edits an expense record. Initialize copies a passed expense
 * detail into ImportExpense, remembers its original photo and starts two background loads that
 * fill the expense-type and address pickers and reselect the stored values. Changes to either
 * picker reach OnPropertyChanged, which shows or hides the address, other-address and photo
 * fields. The save commands validate, send a request, broadcast a reload event, and then either
 * navigate back or reset the form while keeping the vehicle and date.
 */
using PelleNix.Core.Helpers;
using PelleNix.Core.Interfaces;
using PelleNix.Core.Models;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Service.Utilities;
using CommunityToolkit.Maui.Core.Extensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using SylaLor.Core.Events;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Entities.RequestEntity;
using SylaLor.Service.IService;
using SylaLor.Entities;
using System.ComponentModel;

namespace SylaLor.Core.Features
{
    public partial class ExpenseImportViewModel : GpsViewModelBase
    {
        private readonly IExpenseService _expenseService;
        private readonly PelleNix.Service.Utilities.IMapper _mapper;
        private IStationLocationService _stationLocationService;

        /// <summary>
        /// Holds the photo value the expense had when loaded. Save compares ImportExpense.Photo
        /// against it to decide whether the photo changed and must be encoded.
        /// </summary>
        private string Photo;

        [ObservableProperty]
        private bool isUpdate;
        [ObservableProperty]
        private bool isShowAddress;
        [ObservableProperty]
        private bool isShowOtherAddress;
        [ObservableProperty]
        private bool isShowPhoto = true;

        [ObservableProperty]
        private ComboboxModel selectedExpenseType = new ComboboxModel();
        [ObservableProperty]
        private List<ComboboxModel> listExpenseTypes = new List<ComboboxModel>();
        /// <summary>
        /// Keeps the full response items behind ListExpenseTypes so ChangeExpenseType can read
        /// HasLandmark and HasPhoto for the selected key.
        /// </summary>
        private List<ExpenseTypeResponse> ListExpenseTypesOrigin = new List<ExpenseTypeResponse>();

        [ObservableProperty]
        private ComboboxModel selectedAddress = new ComboboxModel();
        [ObservableProperty]
        private List<ComboboxModel> listAddress = new List<ComboboxModel>();

        [ObservableProperty]
        private ImportExpense importExpense = new ImportExpense();

        public ExpenseImportViewModel(ViewModelBaseServices baseServices,
            IExpenseService expenseService,
            PelleNix.Service.Utilities.IMapper mapper,
            IStationLocationService stationLocationService) : base(baseServices)
        {
            _expenseService = expenseService;
            _mapper = mapper;
            _stationLocationService = stationLocationService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // The pickers are loaded only inside the innermost branch, so navigation without both
            // the ExpenseDetail and IsUpdateExpense keys leaves them empty. IsUpdate takes the
            // passed flag even when it is false, and the lists still load.
            if (parameters != null)
            {
                if (parameters.ContainsKey("ExpenseDetail"))
                {
                    var detail = parameters.GetValue<ExpenseDetailResponse>("ExpenseDetail");
                    if (detail != null)
                    {
                        if (parameters.ContainsKey("IsUpdateExpense"))
                        {
                            var isUpdate = parameters.GetValue<bool>("IsUpdateExpense");
                            IsUpdate = isUpdate;
                            // Mapping must come before the two loads, because their callbacks read
                            // FK_ExpenseCategoryID, OtherAddress and LandmarkName from
                            // ImportExpense to pick the initial selections.
                            ImportExpense = _mapper.MapProperties<ImportExpense>(detail);
                            Photo = ImportExpense.Photo;
                            // For example, a stored other address of "Gate 3" opens with the
                            // free-text field visible, while an empty one keeps it hidden.
                            IsShowOtherAddress = !string.IsNullOrEmpty(ImportExpense.OtherAddress);
                            GetListExpenseTypes();
                            GetListAddress();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The generated setters of the observable properties end up here. Selections made by the
        /// loaders and the resets to null in SaveAndContinueExpense also trigger these handlers.
        /// </summary>
        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.PropertyName == nameof(SelectedExpenseType))
            {
                ChangeExpenseType();
            }
            if (e.PropertyName == nameof(SelectedAddress))
            {
                ChangeAddress();
            }
        }

        [RelayCommand]
        void DeleteImage()
        {
            SafeExecute(async () =>
            {
                var confirm = await _dialogpopup.ShowConfirmationDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"],
                            LocalizationResourceManager.Current["EXPENSE_MESSAGE_CONFIRM_DELETEIMAGE"]);
                if (confirm)
                {
                    // Clearing to an empty string makes the photo differ from the original
                    // whenever one existed. Save then sends the empty value unencoded and, in
                    // update mode, sets IsChangePhoto.
                    ImportExpense.Photo = string.Empty;
                }
            });
        }

        void GetListExpenseTypes()
        {
            RunOnBackground(
                async () => await _expenseService.GetListExpenseType(CurrentUserGoto.CompanyID, LanguageID),

                   response =>
                   {
                       ListExpenseTypesOrigin = response.data;
                       var types = new List<ComboboxModel>();
                       foreach (var item in response.data)
                       {
                           types.Add(new ComboboxModel
                           {
                               Key = item.ID,
                               Value = item.Name
                           });

                       }
                       ListExpenseTypes = types;
                       // In add mode nothing is selected. In update mode it picks the entry whose
                       // Guid key equals the stored category, or null if none matches. Keys built
                       // above are the response IDs, so the Guid cast holds.
                       SelectedExpenseType = IsUpdate ? ListExpenseTypes.FirstOrDefault(x => (Guid)x.Key == ImportExpense.FK_ExpenseCategoryID) : null;

                   }
               );
        }

        void ChangeExpenseType()
        {
            // With no selection or no matching origin item, IsShowAddress and IsShowPhoto keep
            // their previous values.
            var item = SelectedExpenseType != null ? ListExpenseTypesOrigin.FirstOrDefault(x => x.ID == (Guid)SelectedExpenseType.Key) : null;
            if (item != null)
            {
                IsShowAddress = item.HasLandmark;
                IsShowPhoto = item.HasPhoto;
            }
        }

        void ChangeAddress()
        {
            // Key -1 is the sentinel for the "other address" entry that GetListAddress puts first
            // in the list.
            IsShowOtherAddress = SelectedAddress != null && (int)SelectedAddress.Key == -1;
        }

        void GetListAddress()
        {
            RunOnBackground(
                async () => await _stationLocationService.GetListLocationStation(CurrentUserGoto.CompanyID),

                   response =>
                   {
                       // The list is changed in place rather than reassigned. The sentinel -1
                       // entry is inserted at index 0, ahead of the landmarks, whose keys are
                       // their PK_LandmarkID values.
                       ListAddress.Insert(0, new ComboboxModel
                       {
                           Key = -1,
                           Value = LocalizationResourceManager.Current["EXPENSE_COMBOBOX_OTHERADDRESS"]
                       });

                       foreach (var item in response.data)
                       {
                           ListAddress.Add(new ComboboxModel
                           {
                               Key = item.PK_LandmarkID,
                               Value = item.Name
                           });

                       }


                       // In add mode the result is null. In update mode a stored OtherAddress
                       // selects a new sentinel item, not the instance in the list. Otherwise the
                       // landmark is matched by its display name, falling back to null.
                       SelectedAddress = IsUpdate
                                                ? !string.IsNullOrEmpty(ImportExpense.OtherAddress)
                                                    ? new ComboboxModel
                                                    {
                                                        Key = -1,
                                                        Value = LocalizationResourceManager.Current["EXPENSE_COMBOBOX_OTHERADDRESS"],

                                                    }
                                                    : !string.IsNullOrEmpty(ImportExpense.LandmarkName)
                                                        ? ListAddress.FirstOrDefault(x => x.Value == ImportExpense.LandmarkName)
                                                        : null
                                                : null;

                   }
               );
        }

        /// <summary>
        /// Returns true only when validation passes and the service reports data as true. In every
        /// other case it shows a message or nothing and returns false.
        /// </summary>
        async Task<bool> Save()
        {
            if (Validate())
            {
                // The HUD stays up for the whole request and is disposed when the block exits,
                // including when the call throws.
                using (new HUDService())
                {
                    // The photo is encoded to Base64 only when it differs from the original and is
                    // not empty. Otherwise the stored value is sent as is. For example, an
                    // original "a.jpg" replaced by "b.jpg" is encoded, with IsChangePhoto true in
                    // update mode. The -1 sentinel address passes through as FK_LandmarkID -1.
                    var request = new ImportExpenseRequest()
                    {
                        Id = ImportExpense.ID,
                        Photo = ImportExpense.Photo != Photo && !string.IsNullOrEmpty(ImportExpense.Photo) ? PhotoHelper.GetBase64StringForImage(ImportExpense.Photo) : ImportExpense.Photo,
                        OtherAddress = ImportExpense.OtherAddress,
                        ExpenseCost = ImportExpense.ExpenseCost,
                        FK_CompanyID = UserInfo.CompanyId,
                        ExpenseDate = ImportExpense.ExpenseDate,
                        Note = ImportExpense.Note,
                        FK_ExpenseCategoryID = SelectedExpenseType == null ? Guid.Empty : (Guid)SelectedExpenseType.Key,
                        FK_LandmarkID = SelectedAddress != null ? (int?)SelectedAddress.Key : null,
                        FK_VehicleID = ImportExpense.FK_VehicleID,
                        User = CurrentUserGoto.UserID,
                        IsChangePhoto = ImportExpense.Photo != Photo && IsUpdate
                    };
                    var result = await _expenseService.ImportExpense(request);
                    if (result.data)
                    {
                        // Listeners of OnReloadExpenseEvent are told to refresh after a successful
                        // add or edit.
                        WeakReferenceMessenger.Default.Send(new OnReloadExpenseEvent(true));
                        _displayMessage.ShowMessageSuccess(IsUpdate ? LocalizationResourceManager.Current["EXPENSE_MESSAGE_EDIT_EXPENSE_SUCCESS"]
                        : LocalizationResourceManager.Current["EXPENSE_MESSAGE_ADD_EXPENSE_SUCCESS"]);
                        return true;
                    }
                    else
                    {
                        // A false result from the service shows the edit or add failure text, and
                        // Save falls through to return false.
                        _displayMessage.ShowMessageError(IsUpdate ? LocalizationResourceManager.Current["EXPENSE_MESSAGE_EDIT_EXPENSE_FAIL"]
                            : LocalizationResourceManager.Current["EXPENSE_MESSAGE_ADD_EXPENSE_FAIL"]);
                    }
                }
            }
            return false;
        }

        [RelayCommand]
        void SaveExpense()
        {
            SafeExecute(async () =>
            {
                var result = await Save();
                if (result)
                {
                    // Navigation happens only after a successful save, so a failed validation or
                    // request keeps the user on the form.
                    await _navigationService.GoBackAsync(false, true);
                }
            });
        }

        [RelayCommand]
        void SaveAndContinueExpense()
        {
            SafeExecute(async () =>
            {
                var result = await Save();
                if (result)
                {
                    // Vehicle and date are captured before the reset so the next entry starts with
                    // the same values.
                    var vehicle = ImportExpense.FK_VehicleID;
                    var date = ImportExpense.ExpenseDate;

                    ImportExpense = new ImportExpense();
                    ImportExpense.FK_VehicleID= vehicle;
                    ImportExpense.ExpenseDate= date;
                    // Setting the selections to null runs the change handlers. ChangeAddress hides
                    // the other-address field, while ChangeExpenseType leaves the address and
                    // photo visibility unchanged.
                    SelectedAddress = null;
                    SelectedExpenseType = null;
                }
            });
        }


        [RelayCommand]
        void SelectImage()
        {
            SafeExecute(async () =>
            {
                // An empty result, such as a cancelled pick, leaves the current photo untouched.
                var image = await PhotoHelper.SelectPhotoAsync();
                if (!string.IsNullOrEmpty(image))
                {
                    ImportExpense.Photo = image;
                }
            });
        }

        /// <summary>
        /// The checks run in order and stop at the first failure, showing at most one of the
        /// messages below. The property validator runs first.
        /// </summary>
        bool Validate()
        {
            var isValid = ImportExpense.Validator.ValidateProperties();
            if (!isValid)
            {
                return isValid;
            }

            if (SelectedExpenseType == null || SelectedExpenseType.Key == null)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["EXPENSE_MESSAGE_SELECT_EXPENSETYPE"]);
                return false;
            }

            // Zero is accepted and only negative amounts are rejected. For example, 0 passes while
            // -0.01 fails.
            if (ImportExpense.ExpenseCost < 0)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["EXPENSE_MESSAGE_EXPENSECOST_ZERO"]);
                return false;
            }

            // Choosing the "other address" entry requires the free-text address to be filled in.
            if (SelectedAddress != null && (int)SelectedAddress.Key == -1 && string.IsNullOrEmpty(ImportExpense.OtherAddress))
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["EXPENSE_MESSAGE_SELECT_OTHERADDRESS"]);
                return false;
            }
            return true;
        }
    }
}
