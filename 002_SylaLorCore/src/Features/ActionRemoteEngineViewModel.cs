using PelleNix.Core.Events;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using Mopups.Services;
using SylaLor.Entities.RequestEntity;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// The engine command popup: asks to confirm turning the vehicle's engine on or off (with the
    /// user's password when the company asks for it), sends the command and tells the remote
    /// engine screen to reload its history.
    /// </summary>
    public partial class ActionRemoteEngineViewModel : GpsViewModelBase
    {
        private readonly IRemoteEngineService _remoteEngineService;

        /// <summary>
        /// The command needs the user's password.
        /// </summary>
        [ObservableProperty]
        private bool isAuth;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(ConfirmMessage))]
        private bool isTurnOn;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(ConfirmMessage))]
        private Vehicle vehicleSelect = new();

        [ObservableProperty]
        private string password;

        public ActionRemoteEngineViewModel(ViewModelBaseServices baseServices, IRemoteEngineService remoteEngineService) : base(baseServices)
        {
            _remoteEngineService = remoteEngineService;
        }

        /// <summary>
        /// For example "Turn on engine: 29A-123.45?".
        /// </summary>
        public string ConfirmMessage => LocalizationResourceManager.Current["REMOTEENGINE_MESSAGE_CONFIRM_ACTION", ActionText, VehicleSelect?.PrivateCode];

        private string ActionText => LocalizationResourceManager.Current[IsTurnOn ? "REMOTEENGINE_LABEL_TURNON" : "REMOTEENGINE_LABEL_TURNOFF"];

        [RelayCommand]
        private void Cancel()
        {
            SafeExecute(async () => await MopupService.Instance.PopAsync());
        }

        [RelayCommand]
        private void SendEngineControl()
        {
            if (IsAuth && string.IsNullOrEmpty(Password))
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["REMOTEENGINE_PLACEHOLDER_INPUTPASS"], 5);
                return;
            }
            RunOnBackground(async () => await _remoteEngineService.SendEngineControl(new SendEngineControlRequest
            {
                FK_UserID = CurrentUserGoto.UserID,
                FK_CompanyID = CurrentUserGoto.CompanyID,
                FK_VehicleID = VehicleSelect.VehicleId,
                VehiclePlate = VehicleSelect.VehiclePlate,
                IsTurnOn = IsTurnOn,
                Password = IsAuth ? Password : null,
            }), response =>
            {
                var state = response?.data?.State ?? -1;
                if (state == 0)
                {
                    _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["REMOTEENGINE_MESSAGE_SEND_CMD_SUCCESS", ActionText], 5);
                }
                else
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current[state switch
                    {
                        1 => "REMOTEENGINE_MESSAGE_VEHICLE_IS_MOVING",
                        2 => "REMOTEENGINE_MESSAGE_VEHICLE_LOST_SIGNAL",
                        3 => "REMOTEENGINE_MESSAGE_ENGINE_ALREADY",
                        100 => "REMOTEENGINE_MESSAGE_WRONG_PASSWORD",
                        _ => "REMOTEENGINE_MESSAGE_SEND_CMD_FAIL",
                    }], 5);
                }
                // A wrong password leaves the popup open to try again; every other answer is in
                // the history, so the screen reloads it.
                if (state == 100) return;
                SafeExecute(async () =>
                {
                    await MopupService.Instance.PopAsync();
                    WeakReferenceMessenger.Default.Send(new NavigationParameterEvent(new NavigationParameters { { "IsReloadRemoteEngineHistory", true } }));
                });
            });
        }
    }
}
