/*
 * Lets the user pick target vehicles for copying one vehicle's camera configuration to them.
 * Initialize fills the checkable vehicle list from session storage and then records the source
 * vehicle passed under the "VehicleCamera" key. The SelectListVehicle command checks that at least
 * one target is ticked. It then sends the source id, the ticked ids and the current user's
 * identifiers in one copy request, and either navigates back with a success message or shows a
 * failure message.
 */
using PelleNix.Core.Extension;
using PelleNix.Core.Interfaces;
using PelleNix.Core.ViewModels;
using PelleNix.Localization;
using PelleNix.Service.Utilities;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SylaLor.Entities.Constant;
using SylaLor.Entities.ResponseEntity;
using SylaLor.Service.IService;
using System.Collections.ObjectModel;
using SylaLor.Entities.RequestEntity;

namespace SylaLor.Core.Features
{
    public partial class SelectCopyVehicleCameraConfigViewModel : GpsViewModelBase
    {
        private readonly IMapper _mapper;
        private readonly IChangeCameraChannelService _changeCameraChannelService;

        /// <summary>
        /// The toolkit generates the ListVehicle property from this field, so assigning a new
        /// collection to ListVehicle raises a change notification.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<VehicleOnline> listVehicle = new ObservableCollection<VehicleOnline>();

        /// <summary>
        /// Stays this fresh default model when no source vehicle parameter arrives, and
        /// FromVehicleID is then read from that default.
        /// </summary>
        private VehicleCameraModel SelectedVehicle = new VehicleCameraModel();

        public SelectCopyVehicleCameraConfigViewModel(ViewModelBaseServices baseServices,
            IMapper mapper,
            IChangeCameraChannelService changeCameraChannelService) : base(baseServices)
        {
            _mapper = mapper;
            _changeCameraChannelService = changeCameraChannelService;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);

            // The list is built whether or not a source vehicle is supplied.
            GetListVehicle();

            if (parameters != null && parameters.ContainsKey("VehicleCamera"))
            {
                // SelectedVehicle is only replaced when the typed lookup succeeds.
                if (parameters.TryGetValue<VehicleCameraModel>("VehicleCamera", out var vehicleCamera))
                {
                    SelectedVehicle = vehicleCamera;
                }
            }
        }

        private void GetListVehicle()
        {
            // If either session list is null or empty, ListVehicle is not reassigned and keeps
            // whatever it already holds.
            if (SessionStorage.ListMelleVioPackage != null
                && SessionStorage.ListMelleVioPackage.Count > 0
                && SessionStorage.ListVehicleOnline != null
                && SessionStorage.ListVehicleOnline.Count > 0)
            {
                var listVehiclePackage = SessionStorage.ListMelleVioPackage;

                // Inner join on the plate with every "_C" removed, so "29A123_C" matches "29A123".
                // Vehicles without a package entry are dropped, and a vehicle that matches two
                // package entries appears twice. Only four fields are copied, so IsSelected starts
                // at its default.
                var join = from vehicleOnline in SessionStorage.ListVehicleOnline
                           join vehiclePackage in listVehiclePackage on vehicleOnline.VehiclePlate.Replace("_C", string.Empty) equals vehiclePackage.VehiclePlate.Replace("_C", string.Empty)
                           select new VehicleOnline()
                           {
                               VehicleId = vehicleOnline.VehicleId,
                               PrivateCode = vehicleOnline.PrivateCode,
                               VehiclePlate = vehicleOnline.VehiclePlate,
                               IconImage = vehicleOnline.IconImage
                           };

                ListVehicle = join.ToObservableCollection();
            }
        }

        [RelayCommand]
        private void SelectListVehicle()
        {
            SafeExecute(async () =>
            {
                if (Validate())
                {
                    using (new HUDService(TextResources.ProcessingText))
                    {
                        // Ids are gathered in list order, and a duplicated row adds its id twice.
                        var listVehicleSelected = ListVehicle.Where(x => x.IsSelected).Select(x => x.VehicleId).ToList();

                        CopyVehicleCameraConfigRequest request = new CopyVehicleCameraConfigRequest()
                        {
                            FromVehicleID = this.SelectedVehicle.VehicleId,

                            CompanyID = CurrentUserGoto.CompanyID,
                            XNCode = CurrentUserGoto.XNCode,
                            UserID = CurrentUserGoto.UserID,
                            ListToVehicleID = listVehicleSelected,
                        };

                        var response = await _changeCameraChannelService.CopyVehicleCameraConfig(request);

                        // The boolean data field is the only success check.
                        if (response.data)
                        {
                            // The page is closed before the success message is shown.
                            await this._navigationService.GoBackAsync(modal: true, animated: true);

                            _displayMessage.ShowMessageSuccess(LocalizationResourceManager.Current["CAMERA_CHANNEL_MESSAGE_COPY_SUCCESS"], 5);
                        }
                        else
                        {
                            _displayMessage.ShowMessageError(LocalizationResourceManager.Current["CAMERA_CHANNEL_MESSAGE_COPY_FAIL"], 5);
                        }
                    }
                }
            });
        }

        private bool Validate()
        {
            // Shows the error message and blocks the request when no row is ticked.
            if (!ListVehicle.Any(x => x.IsSelected))
            {
                _displayMessage.ShowMessageError(LocalizationResourceManager.Current["CAMERA_CHANNEL_MESSAGE_ERROR_SELECT_COPY_VEHICLE"], 5);
                return false;
            }

            return true;
        }
    }
}
