/*
 * Initialize takes the chosen vehicles, shows their private codes joined by commas and, for a
 * single vehicle, presets both radio choices from its current Flags. It then loads the hide
 * reasons. Save turns the two radio indexes into one flag value and sends it for every vehicle. On
 * success it writes the same value into the session's vehicle list and closes this page, along
 * with the picker below it when there is one.
 */
using SylaLor.Core.Extension;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// Hides the chosen vehicles ("ListVehicleSelected"): on the map only or in every feature,
    /// with or without stopping their data to the road authority, for a reason and a note.
    /// </summary>
    public partial class VehicleHideAddViewModel : GpsViewModelBase
    {
        private readonly IVehicleHideService _vehicleHideService;
        private List<VehicleOnline> vehicles = [];

        [ObservableProperty]
        private string listVehicleNameSelected;

        [ObservableProperty]
        private int hideRBIndex;

        [ObservableProperty]
        private int hideTCDBIndex;

        [ObservableProperty]
        private List<ComboboxModel> liststatusType = [];

        [ObservableProperty]
        private ComboboxModel selectedReason;

        [ObservableProperty]
        private string description;

        public VehicleHideAddViewModel(ViewModelBaseServices baseServices, IVehicleHideService vehicleHideService) : base(baseServices)
        {
            _vehicleHideService = vehicleHideService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            parameters.TryGetValue("ListVehicleSelected", out List<VehicleOnline> selected);
            vehicles = selected ?? [];
            ListVehicleNameSelected = string.Join(", ", vehicles.Select(v => v.PrivateCode));
            // With several vehicles both choices start at index 0, since their flags may differ.
            if (vehicles.Count == 1)
            {
                HideRBIndex = vehicles[0].Flags.IsHiddenAllFeature() ? 1 : 0;
                // Bit 4 set in Flags starts the second choice at index 1.
                HideTCDBIndex = (vehicles[0].Flags & 4) != 0 ? 1 : 0;
            }
            RunOnBackground(async () => await _vehicleHideService.GetListErrorType(), result =>
            {
                ListstatusType = (result?.data ?? []).Select(e => new ComboboxModel { Key = e.PK_ErrorTypeID, Value = e.Name }).ToList();
            });
        }

        [RelayCommand]
        private void Save()
        {
            // A reason whose Key is not an int, or no reason at all, stops the save with a
            // message.
            if (SelectedReason?.Key is not int reason)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["HIDEVEHICLE_MESSAGE_REQUIRED_REASON"]);
                return;
            }
            // The first choice sets bit 1 or bit 2, and the second adds bit 4. So 0 and 0 give 1,
            // 1 and 0 give 2, 0 and 1 give 5, and 1 and 1 give 6.
            var flag = (HideRBIndex == 1 ? 2 : 1) | (HideTCDBIndex == 1 ? 4 : 0);
            RunOnBackground(async () => await _vehicleHideService.SendHideVehicle(new SendVehicleHideRequest
            {
                CompanyID = CurrentUserGoto.CompanyID,
                UserID = CurrentUserGoto.UserID,
                ListVehicleID = vehicles.Select(v => v.VehicleId).ToList(),
                Flag = flag,
                FK_ErrorTypeID = reason,
                Note = Description
            }), result =>
            {
                if (result?.data != true)
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_ERROR"]);
                    return;
                }
                // The session copies get the new value so screens that read the cached list see it
                // without a reload. The whole Flags value is replaced, so any other bits are
                // dropped.
                foreach (var vehicle in vehicles)
                {
                    var online = SessionStorage.ListVehicleOnline?.FirstOrDefault(v => v.VehicleId == vehicle.VehicleId);
                    if (online != null) online.Flags = flag;
                }
                _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["HIDEVEHICLE_MESSAGE_SAVE_SUCCESS"]);
                SafeExecute(async () =>
                {
                    // Opened over the vehicle picker, both close.
                    var stack = _navigationService.Navigation.ModalStack;
                    // The last entry of the modal stack is this page, so the one before it is the
                    // page that opened it.
                    var below = stack.Count > 1 ? stack[^2] : null;
                    // The page below may be wrapped in a NavigationPage, so its root page is what
                    // is checked.
                    if (((below as NavigationPage)?.RootPage ?? below) is VehiceHideAddVehiclePage)
                    {
                        await _navigationService.GoBackAsync();
                        // After the first back closes this page, the service is pointed at the
                        // picker's navigation, so the next back closes the picker.
                        _navigationService.Navigation = below.Navigation;
                    }
                    // In both cases the page that ends up on top receives "IsReload" set to true.
                    await _navigationService.GoBackAsync(new NavigationParameters { { "IsReload", true } });
                });
            });
        }
    }
}
