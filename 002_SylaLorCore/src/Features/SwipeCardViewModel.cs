using PelleNix.Core.Interfaces;
using PelleNix.Core.Models;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// Signs a driver in on a vehicle without a card: the vehicle, a company driver (or a driver
    /// not in the list, by name), the licence number, then the swipe sent to the device and the
    /// result with the time the server recorded it.
    /// </summary>
    public partial class SwipeCardViewModel : GpsViewModelBase
    {
        private readonly ISwipeCardService _swipeCardService;
        private readonly IDriverService _driverService;
        private List<DriverInfoResponse> drivers = [];

        [ObservableProperty] private SwipeCardModel swipeCard = new();
        [ObservableProperty] private List<ComboboxModel> listDriver = [];
        [ObservableProperty] private ComboboxModel selectedDriver;

        /// <summary>
        /// The driver is typed in by name rather than picked from the company's drivers.
        /// </summary>
        [ObservableProperty] private bool isEnterNotYetDriver;

        [ObservableProperty] private bool isSendSuccess;

        /// <summary>
        /// When the server recorded the swipe.
        /// </summary>
        [ObservableProperty] private DateTime createdDateTime;

        public SwipeCardViewModel(ViewModelBaseServices baseServices, ISwipeCardService swipeCardService, IDriverService driverService) : base(baseServices)
        {
            _swipeCardService = swipeCardService;
            _driverService = driverService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            if (parameters.TryGetValue("Vehicle", out Vehicle vehicle) && vehicle?.VehicleId > 0) SelectedVehicle = vehicle;
            RunOnBackground(async () => await _driverService.GetListDriver(CurrentUserGoto.CompanyID), response =>
            {
                drivers = response?.data ?? [];
                ListDriver = drivers.Select(x => new ComboboxModel { Key = x.Id, Value = x.DisplayName }).ToList();
            });
        }

        /// <summary>
        /// The vehicle lookup hands the chosen vehicle back under "Vehicle".
        /// </summary>
        public override void OnNavigatedParameter(NavigationParameters parameters)
        {
            base.OnNavigatedParameter(parameters);
            if (parameters != null && parameters.TryGetValue("Vehicle", out Vehicle vehicle) && vehicle?.VehicleId > 0) SelectedVehicle = vehicle;
        }

        /// <summary>
        /// A driver picked fills the name and licence; typing a driver in starts from empty fields.
        /// </summary>
        partial void OnSelectedDriverChanged(ComboboxModel value)
        {
            var driver = value is null ? null : drivers.FirstOrDefault(x => x.Id == (int)value.Key);
            if (driver is null) return;
            SwipeCard.DriverName = driver.DisplayName;
            SwipeCard.DriverLicense = driver.DriverLicense;
        }

        partial void OnIsEnterNotYetDriverChanged(bool value)
        {
            SelectedDriver = null;
            SwipeCard = new SwipeCardModel();
        }

        [RelayCommand]
        private void SelectVehicleLookup()
        {
            SafeExecute(async () => await _navigationService.NavigateAsync("NavigationPage/VehicleLookUpPage"));
        }

        [RelayCommand]
        private void SendSwipeCard()
        {
            if (SelectedVehicle is null || SelectedVehicle.VehicleId <= 0)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_REQUIREDVEHICLE"], 5);
                return;
            }
            if (!IsEnterNotYetDriver && SelectedDriver is null)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["SWIPECARD_MESSAGE_SELECT_DRIVER"], 5);
                return;
            }
            if (!SwipeCard.Validator.ValidateProperties()) return;
            var vehicleId = SelectedVehicle.VehicleId;
            RunOnBackground(async () =>
            {
                var sent = await _swipeCardService.SendSwipeCard(new SwipeCardRequest
                {
                    FK_CompanyID = CurrentUserGoto.CompanyID,
                    FK_VehicleID = vehicleId,
                    DriverID = IsEnterNotYetDriver ? 0 : (int)SelectedDriver.Key,
                    DriverName = SwipeCard.DriverName,
                    DriverLicense = SwipeCard.DriverLicense,
                    UserID = CurrentUserGoto.UserID,
                });
                if (sent?.data != ReturnCodeDriverCard.Success) return (HistorySwipeCardResponse)null;
                // The swipe the server just recorded for the vehicle is the newest of today's.
                var history = await _swipeCardService.GetHistorySwipeCard(new HistorySwipeCardRequest
                {
                    FK_CompanyID = CurrentUserGoto.CompanyID,
                    FK_VehicleID = vehicleId,
                    FromDate = DateTime.Today,
                    ToDate = DateTime.Today.AddDays(1).AddSeconds(-1),
                    PageIndex = 1,
                    PageSize = 1,
                });
                return history?.data?.FirstOrDefault() ?? new HistorySwipeCardResponse { CreatedDateTime = DateTime.Now };
            }, swipe =>
            {
                if (swipe is null)
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["SWIPECARD_MESSAGE_SWIPECARD_FAIL"], 5);
                    return;
                }
                CreatedDateTime = swipe.CreatedDateTime;
                IsSendSuccess = true;
            });
        }
    }
}
