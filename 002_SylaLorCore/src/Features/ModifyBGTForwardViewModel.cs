/*
 * Edits one vehicle's forwarding registration as a copy of the row handed over under
 * "BGTForwardDetail". Transport types, provinces and the last forward time are requested in
 * parallel, and each reply reads the copy's ids. Saving requires a transport type and a province.
 * It sends the copy's seats, payload and forward flag with the picked keys. On success it goes
 * back with "ReloadBGTForward".
 */
using PelleNix.Core.Interfaces;
using PelleNix.Core.Models;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Service.Utilities;
using PelleNix.Utilities;
using SylaLor.Entities.RequestEntity;
using SylaLor.Service.IService;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// A vehicle's forwarding registration: its transport type and province, seats or payload,
    /// and whether its data is forwarded, with when it was last forwarded.
    /// </summary>
    public partial class ModifyBGTForwardViewModel : GpsViewModelBase
    {
        private readonly IVehicleTransportTypeService _vehicleTransportTypeService;
        private readonly ICategoryService _categoryService;
        private readonly IMapper _mapper;

        [ObservableProperty] private VehicleTransportTypeModel bGTForward = new();
        [ObservableProperty] private List<ComboboxModel> listTransportType = [];
        [ObservableProperty] private ComboboxModel selectedTransportType;
        [ObservableProperty] private List<ComboboxModel> listProvince = [];
        [ObservableProperty] private ComboboxModel selectedProvince;

        /// <summary>
        /// The last report forwarded; empty while the vehicle is not forwarded.
        /// </summary>
        [ObservableProperty] private string lastForwardTime;

        public ModifyBGTForwardViewModel(ViewModelBaseServices baseServices, IVehicleTransportTypeService vehicleTransportTypeService, ICategoryService categoryService, IMapper mapper) : base(baseServices)
        {
            _vehicleTransportTypeService = vehicleTransportTypeService;
            _categoryService = categoryService;
            _mapper = mapper;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            // The copy is made before the three requests below start, because their replies read
            // its ids.
            if (parameters.TryGetValue("BGTForwardDetail", out VehicleTransportTypeModel detail) && detail is not null)
            {
                // The form edits a copy; the list shows the saved values once it reloads.
                BGTForward = _mapper.MapProperties<VehicleTransportTypeModel>(detail);
            }
            RunOnBackground(async () => await _categoryService.GetListBgtTransportType(), response =>
            {
                ListTransportType = (response?.data ?? []).Select(x => new ComboboxModel { Key = x.ID, Value = x.Name }).ToList();
                // Preselects the saved transport type by key. When the saved id is not in the
                // list, the selection stays null and saving asks for a choice.
                SelectedTransportType = ListTransportType.FirstOrDefault(x => (int)x.Key == BGTForward.PK_TransportTypeID);
            });
            RunOnBackground(async () => await _categoryService.GetListBgtProvince(), response =>
            {
                ListProvince = (response?.data ?? []).Select(x => new ComboboxModel { Key = x.ID, Value = x.Name }).ToList();
                // Preselects the saved province the same way, by matching key against
                // PK_ProvinceID.
                SelectedProvince = ListProvince.FirstOrDefault(x => (int)x.Key == BGTForward.PK_ProvinceID);
            }, false);
            RunOnBackground(async () => await _vehicleTransportTypeService.GetListBGTForwardStatus(new VehicleBGTForwardStatusRequest
            {
                CompanyID = CurrentUserGoto.CompanyID,
                ListVehicleID = [BGTForward.FK_VehicleID],
            }), response =>
            {
                // Only the row for this vehicle is used. A missing row or time leaves
                // LastForwardTime empty.
                var time = response?.data?.FirstOrDefault(x => x.FK_VehicleID == BGTForward.FK_VehicleID)?.LastForwardTime;
                LastForwardTime = time?.FormatDateTime() ?? string.Empty;
            }, false);
        }

        [RelayCommand]
        private void SaveBGTForward()
        {
            // Both pickers are checked first, and the first missing one stops the save with its
            // own message.
            if (SelectedTransportType is null)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["BGTFORWARD_LABEL_SELECT_TRANSTYPE"], 5);
                return;
            }
            if (SelectedProvince is null)
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["BGTFORWARD_LABEL_SELECT_PROVINCE"], 5);
                return;
            }
            RunOnBackground(async () => await _vehicleTransportTypeService.SaveVehicleTransportType(new BgtTransportTypeRequest
            {
                CompanyID = CurrentUserGoto.CompanyID,
                UserID = CurrentUserGoto.UserID,
                FK_VehicleID = BGTForward.FK_VehicleID,
                PK_TransportTypeID = (int)SelectedTransportType.Key,
                PK_ProvinceID = (int)SelectedProvince.Key,
                Seat = BGTForward.Seat,
                Payload = BGTForward.Payload,
                IsBGTForward = BGTForward.IsBGTForward,
            }), response =>
            {
                // Only an explicit true counts as saved. False, null or a failed call show the
                // failure message and keep the form open.
                if (response?.data == true)
                {
                    _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["BGTFORWARD_MESSAGE_SAVE_SUCCESS"], 5);
                    // Going back with "ReloadBGTForward" lets the list show the saved values.
                    SafeExecute(async () => await _navigationService.GoBackAsync(new NavigationParameters { { "ReloadBGTForward", true } }, false));
                }
                else
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["BGTFORWARD_MESSAGE_SAVE_FAIL"], 5);
                }
            });
        }
    }
}
