/*
 * Loads one vehicle's hide history from the hide service for the current user's company and shows
 * it as list rows. Without a "Vehicle" parameter nothing is requested and the list stays empty.
 */
using SylaLor.Core.Features.HideVehicle.Models;

namespace SylaLor.Core.Features
{
    /// <summary>
    /// One vehicle's hide history ("Vehicle"): who hid or showed it again, when, how and why.
    /// </summary>
    public partial class VehicleHideHistoryViewModel : GpsViewModelBase
    {
        private readonly IVehicleHideService _vehicleHideService;
        private readonly IMapper _mapper;

        [ObservableProperty]
        private List<VehicleHistoryModel> listVehicleHideHistory = [];

        public VehicleHideHistoryViewModel(ViewModelBaseServices baseServices, IVehicleHideService vehicleHideService, IMapper mapper) : base(baseServices)
        {
            _vehicleHideService = vehicleHideService;
            _mapper = mapper;
        }

        public override void Initialize(NavigationParameters parameters)
        {
            base.Initialize(parameters);
            if (!parameters.TryGetValue("Vehicle", out Vehicle vehicle) || vehicle == null) return;
            RunOnBackground(async () => await _vehicleHideService.GetListVehicleHideHistory(new VehiceHideHistoryRequest
            {
                CompanyID = CurrentUserGoto.CompanyID,
                VehicleID = vehicle.VehicleId
            }), result =>
            {
                // A missing result or missing data counts as a failure, and the previous list is
                // left unchanged.
                if (result?.data == null)
                {
                    _displayMessage.ShowMessageError(LocalizationResourceManager.Current["COMMON_MESSAGE_ERROR"]);
                    return;
                }
                // Replaces the whole list, so the bound view gets one change notice with every
                // row.
                ListVehicleHideHistory = _mapper.MapListProperties<VehicleHistoryModel>(result.data);
            });
        }
    }
}
