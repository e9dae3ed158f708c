/*
 * Lists expenses for the chosen vehicle, or for all vehicles, between FromDate and ToDate, and
 * sums their cost. Every path that can change the list ends in GetListExpense: initialization, a
 * vehicle coming back from the lookup, the search command, a successful delete, and an
 * OnReloadExpenseEvent from the form. Adding and editing both open ExpenseImportPage with an
 * expense object and an update flag. Only deleting talks to the service from here.
 */
using System.Collections.ObjectModel;
using PelleNix.Core.Extension;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using SylaLor.Core.Events;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The vehicles' expenses in a date range, one row per vehicle and day with that day's
    /// expenses: the vehicle chosen (every vehicle while none is), adding an expense to the
    /// vehicle, and changing or deleting one.
    /// </summary>
    public partial class ExpenseManagementViewModel : GpsViewModelBase, IRecipient<OnReloadExpenseEvent>
    {
        private readonly IExpenseService _expenseService;

        /// <summary>
        /// The default range is the last seven days including today: on the 10th it runs from the
        /// 4th at 00:00:00 to the 10th at 23:59:59.
        /// </summary>
        [ObservableProperty] private DateTime fromDate = DateTime.Today.AddDays(-6);
        [ObservableProperty] private DateTime toDate = DateTime.Today.AddDays(1).AddSeconds(-1);
        [ObservableProperty] private ObservableCollection<ExpenseResponse> listExpense = [];

        /// <summary>
        /// What the rows shown cost in all.
        /// </summary>
        [ObservableProperty] private decimal totalCost;

        public ExpenseManagementViewModel(ViewModelBaseServices baseServices, IExpenseService expenseService) : base(baseServices)
        {
            _expenseService = expenseService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // A vehicle is taken only when its ID is above zero; a null vehicle or ID 0 keeps the
            // current choice.
            if (parameters.TryGetValue("Vehicle", out Vehicle vehicle) && vehicle?.VehicleId > 0) SelectedVehicle = vehicle;
            GetListExpense();
        }

        /// <summary>
        /// The vehicle lookup hands the chosen vehicle back under "Vehicle".
        /// </summary>
        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            if (parameters != null && parameters.TryGetValue("Vehicle", out Vehicle vehicle) && vehicle?.VehicleId > 0)
            {
                SelectedVehicle = vehicle;
                GetListExpense();
            }
        }

        /// <summary>
        /// An expense was saved in the expense form.
        /// </summary>
        public void Receive(OnReloadExpenseEvent message) => GetListExpense();

        [RelayCommand]
        private void SelectVehicleLookup()
        {
            SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/VehicleLookUpPage"));
        }

        [RelayCommand]
        private void SearchExpense() => GetListExpense();

        [RelayCommand]
        private void AddExpense()
        {
            if (SelectedVehicle is null || SelectedVehicle.VehicleId <= 0)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_REQUIREDVEHICLE"], 5);
                return;
            }
            // A new expense starts with the chosen vehicle and the current time, and the form
            // opens in add mode.
            OpenExpense(new ExpenseDetailResponse { FK_VehicleID = SelectedVehicle.VehicleId, ExpenseDate = DateTime.Now }, false);
        }

        [RelayCommand]
        private void EditExpense(ExpenseDetailResponse expense)
        {
            // A null expense from the row is ignored; otherwise the row's expense itself is handed
            // to the form in update mode.
            if (expense is not null) OpenExpense(expense, true);
        }

        [RelayCommand]
        private void DeleteExpense(ExpenseDetailResponse expense)
        {
            if (expense is null) return;
            SafeExecute(async () =>
            {
                // The delete runs only after the user confirms.
                if (!await _dialogpopup.ShowConfirmationDialogAsync(LocalizationResourceManager.Current["COMMON_LABEL_NOTIFICATION"], LocalizationResourceManager.Current["EXPENSE_MESSAGE_CONFIRM_DELETE"])) return;
                // One ID is sent; the list is reloaded only when the service answers true, and any
                // other answer shows the failure message.
                RunOnBackground(async () => await _expenseService.DeleteExpense(new DeleteExpenseRequest { IDs = [expense.ID], FK_CompanyID = CurrentUserGoto.CompanyID, User = CurrentUserGoto.UserID }),
                    response =>
                    {
                        if (response?.data == true)
                        {
                            _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["EXPENSE_MESSAGE_DELETE_SUCCESS"], 5);
                            GetListExpense();
                        }
                        else
                        {
                            _displayMessage.ShowMessageError(LocalizationResourceManager.Current["EXPENSE_MESSAGE_DELETE_FAIL"], 5);
                        }
                    });
            });
        }

        private void OpenExpense(ExpenseDetailResponse expense, bool isUpdate)
        {
            SafeExecute(async () => await _navigationService.NavigateAsync(nameof(ExpenseImportPage), new NavigationParameters
            {
                { "ExpenseDetail", expense },
                { "IsUpdateExpense", isUpdate },
            }, false));
        }

        private void GetListExpense()
        {
            // The raw values are compared before the range is widened below, so an end time
            // earlier than the start on the same day also counts as reversed.
            if (FromDate > ToDate)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_REPORT_MESSAGE_STARTTIMEGREATERENDTIME"], 5);
                return;
            }
            // The range is widened to whole days: a range from the 4th at 15:20 to the 10th at
            // 08:00 sends the 4th at 00:00:00 to the 10th at 23:59:59.
            RunOnBackground(async () => await _expenseService.GetListExpense(new ExpenseRequest
            {
                FK_CompanyID = CurrentUserGoto.CompanyID,
                FromDate = FromDate.Date,
                ToDate = ToDate.Date.AddDays(1).AddSeconds(-1),
                VehicleIDs = SelectedVehicle?.VehicleId > 0 ? [SelectedVehicle.VehicleId] : [],
            }), response =>
            {
                // A missing response empties the list and makes the total zero.
                ListExpense = (response?.data ?? []).ToObservableCollection();
                TotalCost = ListExpense.Sum(x => x.TotalCost);
            });
        }
    }
}
